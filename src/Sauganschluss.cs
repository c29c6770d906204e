/*
 * Clickable connector. Each frame, its on/off state, the pump switch and the pose of Schalter_02
 * together decide whether the Source pipe's look, pressure and concentration pass on to Dest.
 */
using UnityEngine;

public class Sauganschluss : MonoBehaviour
{

	public bool Activated;
	public Material[] MatList;
	public GameObject Pumpenschalter;
	public GameObject Schalter_02;
	public Renderer Source;
	public Renderer Dest;

	void Start () {
	
	}

	void Update () {
	
		SetTubes();

	}

	void OnMouseDown () {

		Activated = !Activated;
		if (Activated) {
			renderer.material = MatList [1];
		} else {
			renderer.material = MatList [0];
		}


	}

	/// <summary>
	/// Both branches disable the collider, so after a preset the connector can no longer be toggled
	/// by clicking. Any Setting other than 1 means off.
	/// </summary>
	public void Preset (int Setting) {
		if (Setting == 1) {
			collider.enabled = false;
			renderer.material = MatList [1];
			Activated = true;

		}else{
			collider.enabled = false;
			renderer.material = MatList [0];
			Activated = false;

		}

	}

	void SetTubes () {
		// All three conditions must hold: the connector is on, the pump switch is on, and
		// Schalter_02 is in pose 0. Otherwise Dest only loses its pressure.
		if (Activated && ((Toggle_Schalter)Pumpenschalter.GetComponent("Toggle_Schalter")).Activated && ((Drehschalter)Schalter_02.GetComponent ("Drehschalter")).Pose == 0){
			
			Dest.materials[1].color = Source.materials[1].color;
			Dest.materials[1].SetTexture("_MainTex", Source.materials[1].GetTexture("_MainTex"));
			
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure());
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetConcentration(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetConcentration());
			
		} else {
			
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(false);		
		}
	}
	
}
