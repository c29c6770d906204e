/*
 * Spins the pump model while its switch is active. Trigger forwards the pump state to Bruehe_Tank,
 * Frischwasser_Tank and the gauge.
 */
using UnityEngine;

public class Pumpe : MonoBehaviour {

	public GameObject Pumpenschalter;
	public float Twist = 1;
	public GameObject Tank;
	public GameObject Frischwasser;
	
	public GameObject Tacho;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Pumpenschalter.GetComponent<Toggle_Schalter>().Activated)
		{
			transform.Rotate(0, Twist * Time.deltaTime,0);
			
		}
	}
	
	public void Trigger(bool Value)
	{
		Tank.GetComponent<Bruehe_Tank>().SetPumpe(Value);
		Frischwasser.GetComponent<Frischwasser_Tank>().SetPumpe(Value);
		
		Tacho.GetComponent<Tachometer>().SetPumpe(Value);
	}
}
