/*
 * Hidden click zone for one pose of a rotary switch: clicking sends its ID to the Drehschalter on
 * Destination. Scenario broadcasts whose text appears in this object's name turn its collider, and
 * with it the click, on or off.
 */
using System;
using UnityEngine;

public class Set_Drehschalter_ID : MonoBehaviour
{

	public GameObject Destination;
	public int ID;

	void Start () {
		renderer.enabled = false;
	}

	void Update () {
	
	}

	void OnMouseDown () {
		((Drehschalter)Destination.GetComponent ("Drehschalter")).SetSchalterID (ID);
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
