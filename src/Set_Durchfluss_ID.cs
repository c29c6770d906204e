/*
 * Hidden click zone that sends its ID to the Bruehe_Tank_Fuellen on Destination when clicked. Its
 * renderer is turned off at start, and matching scenario broadcasts switch its collider, which
 * decides whether clicks arrive.
 */
using System;
using UnityEngine;

public class Set_Durchfluss_ID : MonoBehaviour
{

	public GameObject Destination;
	public int ID;
	
	void Start () {
		renderer.enabled = false;
	}
	
	void Update () {
		
	}
	
	void OnMouseDown () {
		((Bruehe_Tank_Fuellen)Destination.GetComponent ("Bruehe_Tank_Fuellen")).SetSchalterID (ID);
	}
	
	public void Drehschalter_SetActive (string schalter) {
		if (this.name.Contains (schalter)) {
			this.collider.enabled = true;
		}
	}
	
	public void Drehschalter_SetInactive (string schalt) {
		if (this.name.Contains (schalt)) {
			this.collider.enabled = false;
		}
	}
}
