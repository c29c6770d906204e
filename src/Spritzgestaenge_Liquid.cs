/*
 * Each frame copies the Source pipe's pressure into GestaengeDurchfluss and the Switch's activated
 * flag into GestaengeRichtung, where other code can read them as public fields.
 */
using UnityEngine;

public class Spritzgestaenge_Liquid : MonoBehaviour {

	public float offsetX = 0;
	private	float offsetY = 0;

	public bool GestaengeDurchfluss;
	public bool GestaengeRichtung;

	public GameObject Source;
	public GameObject Switch;

	float scrollSpeed = 0.2f;
	
	public float ScrollDirection_pos = 1f;
	public float ScrollDirection_neg = -1f;	

	void Start () {
	}
	

	void Update () {

		DecideFloating ();
		Floating ();
	}

	void DecideFloating () {

		GestaengeDurchfluss =	((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure();
		GestaengeRichtung =	((Spritzgestaenge_Schalten)Switch.gameObject.GetComponent("Spritzgestaenge_Schalten")).GetActivated();
	}
	
	void Floating () {

	}
}
