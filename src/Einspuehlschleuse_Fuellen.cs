/*
 * While its own pipe is under pressure, feeds Fuellmenge per second, scaled by frame time, into
 * the hopper at the pipe's current concentration.
 */
using UnityEngine;

public class Einspuehlschleuse_Fuellen : MonoBehaviour {

	public GameObject Schleuse;
	
	public bool UnderPressure;
	public float Concentration;
	public float Fuellmenge = 0.05f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	UnderPressure = GetComponent<Rohr_Simulation>().GetUnderPressure();
		if(UnderPressure)
		{
			Concentration = GetComponent<Rohr_Simulation>().GetConcentration();
			Schleuse.GetComponent<Einspuehlschleuse>().Einfuellung(Fuellmenge * Time.deltaTime, Concentration);
		}
	}
}
