/*
 * Handles a rotary switch. Choosing a pose rotates the parent, splits the Bruehe tank's Leerung
 * between two fill targets and tells the tachometer. Each frame it also passes the Source pipe's
 * liquid on to Dest while the switch is on, and records whether the switch stood in pose 1 while
 * Source was under pressure.
 */
using System;
using UnityEngine;

public class Ruehrung : MonoBehaviour
{
	
	public Renderer Source;
	public Renderer Dest;
	public Renderer Dest2;
	public bool Activated = false;
	public int Pose;
	public Vector3[] Poses;
	public float[] Fuellmengen;
	public Material[] Mats;
	public GameObject Bruehe;
	public GameObject Tacho;

	public bool RuehrungCheck = false;
	public bool Hebel_falsch_gewesen = false;

	private float bruehe_leerung;

	void Start () {
	
	}

	void Update () {
	
		SetTubes();

		CheckHebel();
	}

	/// <summary>
	/// Pose indexes both Poses and Fuellmengen, so each array needs an entry for every ID sent in;
	/// pose 0 means off. The two fill amounts add up to the tank's Leerung: with a Leerung of 10
	/// and Fuellmengen[Pose] of 4, Dest gets 4 and Dest2 gets 6.
	/// </summary>
	public void SetSchalterID (int ID) {
		Pose = ID;
		SetPose ();

		if (Pose == 0) {
			Activated = false;
		} else {
			Activated = true;
		}

		bruehe_leerung = ((Bruehe_Tank)Bruehe.GetComponent("Bruehe_Tank")).GetLeerung ();

		((Bruehe_Tank_Fuellen)Dest.gameObject.GetComponent("Bruehe_Tank_Fuellen")).SetFuellmenge(Fuellmengen[Pose]);
		((Bruehe_Tank_Fuellen)Dest2.gameObject.GetComponent("Bruehe_Tank_Fuellen")).SetFuellmenge(bruehe_leerung - Fuellmengen[Pose]);

		((Tachometer)Tacho.GetComponent("Tachometer")).Set_Ruehrung_ID (Pose);
	}

	void SetPose () {
		transform.parent.localEulerAngles = Poses [Pose];
	}

	void SetTubes () {
		// When the switch is off or Source has no pressure, only Dest's pressure is cleared; its
		// colour and concentration stay as last copied.
		if (Activated && ((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure()){

			Dest.materials[1].color = Source.materials[1].color;
			Dest.materials[1].SetTexture("_MainTex", Source.materials[1].GetTexture("_MainTex"));
			
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure());
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetConcentration(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetConcentration());
			
		} else {
			
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(false);		
		}
	}

	public void Drehschalter_SetActive (string schalter) {
		if (this.name.Contains (schalter)) {
			this.renderer.material = Mats [1];
		}
	}

	public void Drehschalter_SetInactive (string schalt) {
		if (this.name.Contains (schalt)) {
			this.renderer.material = Mats [0];
		}
	}

	/// <summary>
	/// Hebel_falsch_gewesen latches the first time Source is pressurized while the pose is not 1.
	/// After that RuehrungCheck stays false, and nothing in this class clears the flag.
	/// </summary>
	void CheckHebel () {
		if (((Rohr_Simulation)Source.gameObject.GetComponent ("Rohr_Simulation")).GetUnderPressure ()) {
			if (Pose == 1) {
				RuehrungCheck = true;
			} else {
				Hebel_falsch_gewesen = true;
				RuehrungCheck = false;
			}
			
			if (Hebel_falsch_gewesen) {
				RuehrungCheck = false;
			}
		}
	}

	public bool GetRuehrungCheck () {
		return RuehrungCheck;
	}

}
