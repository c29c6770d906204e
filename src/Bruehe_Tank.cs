/*
 * Simulates a tank's volume and concentration and drives its visuals. Einfuellung adds or removes
 * liquid: filling pipes call it with positive amounts, and Update calls it with negative amounts
 * while the pump drains. Update maps the volume to the material cutoff and the pointer angle and
 * tints by concentration. It also pressurizes the outlet pipe Dest while more than 50 remain.
 */
using UnityEngine;

public class Bruehe_Tank : MonoBehaviour {
		
	public float V_Tank_max = 1600;
	public float V_Tank;
	public float Konzentration;
	public float Reines_Konzentrat;
	
	public AnimationCurve Curve;
	
	public float cutOffValue = 1.0f;
	public float cutOffLimit = 0.001f;
	public float cutOffMax = 0.96f;
	public Transform Zeiger;
	public Vector3 Zeiger_leer;
	public Vector3 Zeiger_voll;

	//Farbeinstellungen
	public Color Color_Konz_min;
	public Color Color_Konz_max;

	public Color Color_empty;
	public Color Color_Mischung;

	public Texture Texture_Liquid;

	public float Leerung = 5;
	public float LeerungStart = 5;
	public GameObject Rohre;
	public Renderer Dest;

	public bool AbbruchGesendet;
	public bool PumpeAktiv;

	public bool Schalter02Richtig;

	public bool Duesen_an;
	public GameObject Duesen;
	
	void Start () {
		Color_Konz_min = Rohre.GetComponent<Rohre_Settings>().GetRohreWasser();
		Color_Konz_max = Rohre.GetComponent<Rohre_Settings>().GetRohreBruehe();
		Color_empty = Rohre.GetComponent<Rohre_Settings>().GetRohreLeer();
	}
	
	void Update () {	
		//Void = Glas leer
		if(V_Tank <= 0.005){
			cutOffValue = cutOffMax;
		} else {
			// Volume maps linearly from cutOffMax when empty to cutOffLimit at V_Tank_max; 800 of
			// 1600 gives 0.96 - 0.4795 = 0.4805.
			cutOffValue = cutOffMax + V_Tank * (cutOffLimit - cutOffMax)/V_Tank_max;
		}

		// Clamping keeps an overfilled tank at the full value instead of dropping below
		// cutOffLimit.
		if ( cutOffValue < cutOffLimit) {
			cutOffValue = cutOffLimit;
		} else if(cutOffValue > cutOffMax) {
			cutOffValue = cutOffMax;
		}
		renderer.material.SetFloat ("_Cutoff", cutOffValue );
		
		//Zeiger am Tank drehen
		Zeiger.localEulerAngles = Vector3.Slerp(Zeiger_leer, Zeiger_voll, (cutOffMax - cutOffValue) / (cutOffMax - cutOffLimit));

		Color_Mischung = Color.Lerp(Color_Konz_min, Color_Konz_max, Curve.Evaluate(Konzentration));
		renderer.material.color = Color_Mischung;

		//Rohr(e) am Ausgang einfärben
		if (V_Tank > 50f) {
			Dest.materials [1].color = Color_Mischung;
			Dest.materials [1].SetTexture ("_MainTex", Texture_Liquid);
			Dest.gameObject.GetComponent<Rohr_Simulation> ().SetUnderPressure (true);
			Dest.gameObject.GetComponent<Rohr_Simulation> ().SetConcentration (Konzentration);
		} else {
			Dest.gameObject.GetComponent<Rohr_Simulation> ().SetUnderPressure (false);
		}

		// Drains Leerung per second only when the pump is on, the switch reported position 2 and
		// more than 50 remain, the same threshold that pressurizes the outlet.
		if (PumpeAktiv && Schalter02Richtig &&V_Tank>50) {
			Einfuellung(- Leerung * Time.deltaTime, Konzentration);
		}
	}
	
	/// <summary>
	/// Balances pure concentrate: 100 at 0.01 plus 10 at 0 keeps the concentrate at 1, giving a new
	/// concentration of 1/110, about 0.0091. Capping the concentrate at the volume keeps the
	/// concentration at most 1. While Duesen_an is set, the volume changes but the concentration is
	/// held.
	/// </summary>
	public void Einfuellung(float Liter, float Konz){
		if (!Duesen_an || Duesen.active){
			Reines_Konzentrat = V_Tank * Konzentration + Liter * Konz;
			V_Tank = V_Tank + Liter;
			if (Reines_Konzentrat > V_Tank){
				Reines_Konzentrat = V_Tank;
			}
			if(!Duesen_an){
				if (V_Tank != 0f){
					Konzentration = Reines_Konzentrat / V_Tank;
				}else{
					Konzentration = 0f;
				}
			}
			
			// Informationsmessage an FeedbackSystem senden
			if(V_Tank > V_Tank_max && Konzentration != 0f && !AbbruchGesendet){
				GameObject.Find("Feedback").GetComponent<Auswertung>().Abbruch(3);
				AbbruchGesendet = true;
			}
		}
	}
	
	public void SetPumpe (bool Pumpe){
		PumpeAktiv = Pumpe;
	}

	public void SchalterTrigger (int Schalter){
		if (Schalter == 2) {
			Schalter02Richtig = true;
		} else{
			Schalter02Richtig = false;
		}
	}
	
	public float GetLeerung(){
		return Leerung;
	}
	
	public void SetPresetFuellung(float Menge, float Konz2){
		V_Tank = Menge;
		Konzentration = Konz2;
		Reines_Konzentrat = Konzentration * V_Tank;
	}
	
	public void SetDuesen(bool Duesen){
		Duesen_an = Duesen;
	}
	
	public float GetTankFuellung(){
		return V_Tank;
	}
	
	public float GetKonzentration(){
		return Konzentration;
	}
}
