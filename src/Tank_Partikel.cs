/*
 * Turns a particle emitter on while a watched pipe is pressurized and tints the particles with
 * that pipe's second material colour. When Source2 is assigned and pressurized it takes priority
 * over Source; without Source2 only Source is checked.
 */
using UnityEngine;

public class Tank_Partikel : MonoBehaviour {
public GameObject Source;
public GameObject Source2;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Source2){
			if(((Rohr_Simulation)(Source2.GetComponent("Rohr_Simulation"))).GetUnderPressure()){
			particleSystem.startColor = Source2.renderer.materials[1].color;
			particleSystem.enableEmission = true;
			}
			else if(((Rohr_Simulation)(Source.GetComponent("Rohr_Simulation"))).GetUnderPressure()) {
			particleSystem.startColor = Source.renderer.materials[1].color;
			particleSystem.enableEmission = true;
			}
		
			else{
			particleSystem.enableEmission = false;	
			}
		}
		else{
			if(((Rohr_Simulation)(Source.GetComponent("Rohr_Simulation"))).GetUnderPressure()) {
			particleSystem.startColor = Source.renderer.materials[1].color;
			particleSystem.enableEmission = true;
			}
			else{
			particleSystem.enableEmission = false;	
			}
		}
	}
}
