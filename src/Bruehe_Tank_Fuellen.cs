/*
 * Feeds a tank from a pipe each frame. In dependent mode it mirrors Source's pressure,
 * concentration and look while its switch pose is above 0. It then fills only when both it and
 * Dependent_Tube are pressurized, also sending Leerung to LeerungZiel at the pose's rate.
 * Otherwise it fills whenever its own pipe is pressurized.
 */
using UnityEngine;

public class Bruehe_Tank_Fuellen : MonoBehaviour {

	public GameObject Tank;
	public float Fuellmenge = 0.05f;
	public bool UnderPressure;
	public float Concentration;
	public GameObject LeerungZiel;

	public GameObject Source;

	public float[] Leermenge;
	public bool Dependency;
	public GameObject Dependent_Tube;

	public int Pose;
	public Vector3[] Poses;
	public Transform Schalter;

	public bool InjektorKontrolle;
	public bool AbbruchGesendet;
	public int AbbruchID;

	public float SchaumLimit;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		if (Dependency) {
			if (Pose > 0) {
				UnderPressure = Source.GetComponent<Rohr_Simulation> ().GetUnderPressure ();
				GetComponent<Rohr_Simulation> ().SetUnderPressure (UnderPressure);
				GetComponent<Rohr_Simulation> ().SetConcentration (Source.GetComponent<Rohr_Simulation> ().GetConcentration ());
				renderer.materials [1].color = Source.renderer.materials [1].color;
				renderer.materials [1].SetTexture ("_MainTex", Source.renderer.materials [1].GetTexture ("_MainTex"));
			} else{
				UnderPressure = false;
				GetComponent<Rohr_Simulation> ().SetUnderPressure (UnderPressure);
			}
			if(UnderPressure && Dependent_Tube.GetComponent<Rohr_Simulation>().GetUnderPressure()){
				Fuellen();
				LeerungZiel.SendMessage("Leerung",Leermenge[Pose] * Time.deltaTime);
			}
		} else {
			UnderPressure = GetComponent<Rohr_Simulation>().GetUnderPressure();
			if(UnderPressure){
				Fuellen();
			}
		}
	}

	void Fuellen(){
		Concentration = GetComponent<Rohr_Simulation>().GetConcentration();
		// Fuellmenge is a rate per second: 0.05 over a 0.02 s frame adds 0.001 at the pipe's
		// concentration.
		Tank.GetComponent<Bruehe_Tank>().Einfuellung(Fuellmenge * Time.deltaTime,Concentration);
		// With InjektorKontrolle, filling a tank still below SchaumLimit with nonzero
		// concentration sends the configured abort once.
		if(InjektorKontrolle && Tank.GetComponent<Bruehe_Tank>().GetTankFuellung() < SchaumLimit && Tank.GetComponent<Bruehe_Tank>().GetKonzentration() > 0 && !AbbruchGesendet){
			GameObject.Find("Feedback").GetComponent<Auswertung>().Abbruch(AbbruchID);
			AbbruchGesendet = true;
		}
	}

	/// <summary>
	/// Pose indexes both Poses and Leermenge, so both arrays need an entry for every pose used.
	/// </summary>
	public void SetSchalterID(int ID){
		Pose = ID;
		SetSchalterPose();
	}

	void SetSchalterPose(){
		Schalter.localEulerAngles = Poses[Pose];
	}

	public void SetFuellmenge(float Menge){
		Fuellmenge = Menge;
	}
}
