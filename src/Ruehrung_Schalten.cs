/*
 * Invisible click zone that sends its ID to the Ruehrung on Destination. Scenario broadcasts turn
 * its collider on or off, and that decides whether clicks reach OnMouseDown.
 */
using System;
using UnityEngine;

public class Ruehrung_Schalten : MonoBehaviour
{
	
	public GameObject Destination;
	public int ID;
	
	void Start () {
		renderer.enabled = false;
	}
	
	void Update () {
	
	}
	
	void OnMouseDown () {
		((Ruehrung)Destination.GetComponent ("Ruehrung")).SetSchalterID (ID);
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
