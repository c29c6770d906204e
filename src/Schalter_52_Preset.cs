/*
 * Swaps this object's material when a scenario broadcast names it: Mats[1] when enabled and
 * Mats[0] when disabled, matched by a substring of the object name.
 */
using System;
using UnityEngine;

public class Schalter_52_Preset : MonoBehaviour
{
	public Material[] Mats;


	void Start () {
	
	}

	void Update () {
	
	}

	public void Drehschalter_SetActive (string schalter) {
		if (this.name.Contains (schalter)) {
			renderer.material = Mats[1];
		}
	}

	public void Drehschalter_SetInactive (string schalt) {
		if (this.name.Contains (schalt)) {
			renderer.material = Mats[0];
		}
	}
}
