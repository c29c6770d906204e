/*
 * Simulates the tractor's tachometer, pump pressure and application-rate display. Gear and
 * engine-speed step set DZ, from which SpeedCalc interpolates road speed within the gear's range
 * and damps the needle and speed text each frame; Pumpe then reads that damped speed to pick
 * pressure from one of six curves. A coroutine refreshes the litres-per-hectare text twice a
 * second from the preset target. Language picks the text and texture blocks and resets the gear to
 * 0.
 */
using UnityEngine;
using System.Collections;



public class Tachometer : MonoBehaviour {

	public float DZ_min = 550f;
	public float DZ_max = 2500f;
	public Texture[] Tacho;
	public Transform Tachonadel;
	public TextMesh SpeedAnzeige;
	public TextMesh Anzeige_L_ha;
	public TextMesh Anzeige_L_ha_soll;
	public float[] Drehzahl;
	public float DZ;
	public int Drehzahl_ID ;
	public float PTO;
	public Vector3 TachonadelMin;
	public Vector3 TachonadelMax;
	public Vector3 TachoNadelValue;
	public float Speed;
	public float smoothTime = 1f;
	public float[] MinimumSpeedPerGang;
	public float[] MaximumSpeedPerGang;

	public int Gang;
	private float yVelocity;
	
	//Dämpfung Speed
	public float SpeedNew = 0f;
	public float smoothTime_speed = 1f;
	private float yVelocity_speed;
	
	//Druckauswertung
	public TextMesh DruckAnzeige;
	public float Druck;
	public AnimationCurve DruckCurve_2_blau;
	public AnimationCurve DruckCurve_2_rot;
	public AnimationCurve DruckCurve_2_braun;
	
	public AnimationCurve DruckCurve_3_blau;
	public AnimationCurve DruckCurve_3_rot;
	public AnimationCurve DruckCurve_3_braun;
	
	public float PumpenFoerderung;
	public bool PumpeAn;
	public bool AusbringMenge;
	public float AusbringMenge_Soll;
	public float Random_L_ha;
	public float DruckLimit = 1f;

	public float[] BasisDruck1500;

	public int RuehrungID ;
	public int duese;
	public int exercise = 2;
	public int duesenkurve;
	public bool AbbruchGesendet = false;

	public int lang_id;
	public string[] Text_kmh;
	public string[] Text_lha;
	public string[] Text_bar;

	public TextMesh Duesenanzeige;
	public string[] Text_Lg;

	
	void Start () {
		Language(InformationHolder.GetLanguage());		

		StartCoroutine(NewMenge());
	}
	
	void Update () {
		SpeedCalc();
		Pumpe();

	}
	
	void Pumpe() {
		if (PumpeAn == true)
			{
				// Flow scales linearly with engine speed: DZ 1800 gives 1800*95/900 = 190.
				PumpenFoerderung = (DZ * 95)/900; 
				if(Gang != 0 && AusbringMenge)
				{
				// duesenkurve 0 to 2 select the exercise 2 curves, 3 to 5 the exercise 3 curves;
				// any other value keeps the previous Druck.
				switch(duesenkurve)
					{
					case 0:
						Druck = DruckCurve_2_rot.Evaluate(SpeedNew);
					break;
					case 1:
						Druck = DruckCurve_2_blau.Evaluate(SpeedNew);
					break;
					case 2:
						Druck = DruckCurve_2_braun.Evaluate(SpeedNew);
					break;
					case 3:
						Druck = DruckCurve_3_rot.Evaluate(SpeedNew);
					break;
					case 4:
						Druck = DruckCurve_3_blau.Evaluate(SpeedNew);
					break;
					case 5:
						Druck = DruckCurve_3_braun.Evaluate(SpeedNew);
					break;
					default:
					
						break;
					}
				}
			else
				{
				Druck = 0.8f; //Grunddruck wenn keine Ausbringung aktiv ist
				}
			}
			else
			{
				PumpenFoerderung = 0;
				Druck = 0;
			}
		
		//Prüfen, dass Druck nicht negativ wird
		if (Druck <0)
			Druck =0;

		//String direkt bereitstellen
		DruckAnzeige.text = Druck.ToString("F1") +" "+ Text_bar[lang_id];

		// Sends the over-pressure abort to the Feedback object only the first time Druck exceeds
		// 10.
		if (Druck > 10 && AbbruchGesendet == false)
		{
			((Auswertung)GameObject.Find("Feedback").GetComponent("Auswertung")).Abbruch(4);
			AbbruchGesendet = true;
		}

	}

	public float GetDruck()
	{
		return Druck;
	}

	public void SetPumpe(bool Pumpe) {
		PumpeAn = Pumpe;
	}

	public void SetDuese(int DueseIn) {
		duese = DueseIn;
		// Exercise 2 maps nozzle 1 to curve 1; exercise 3 shifts by three, so nozzle 1 gives curve
		// 4.
		duesenkurve = duese + 3*(exercise-2);
	}

	public void SetUebung(int UebungIn)
	{
		exercise = UebungIn;
		// Any exercise other than 3 is treated as 2, and the nozzle resets to 0.
		if(exercise != 3)
			exercise = 2;
		SetDuese(0);
	}

	public void SetGang(int GangIn) {
		Gang = GangIn;

		// Textures are read in blocks of eight per language: gear 3 with lang_id 1 uses Tacho[11].
		renderer.material.SetTexture("_MainTex", Tacho[Gang + lang_id*8]);
	
		New_Drehzahl();
	}

	public void New_Drehzahl_ID(int ID) {
		Drehzahl_ID += ID;
		New_Drehzahl();
	}
	
	void New_Drehzahl () {
		
		// Drehzahl_ID auf den gültigen Bereich prüfen
		if (Gang != 0) {
			if (Drehzahl_ID < 1) {
				Drehzahl_ID = 1;
			}
			else if (Drehzahl_ID > 4) {
				Drehzahl_ID = 4;
			}
		}
		else {
			Drehzahl_ID = 0;
		}
		DZ = Drehzahl[Drehzahl_ID];
	}

	
	void SpeedCalc() {
		if (Gang != 0) {
			// Linear in DZ: with DZ_min 550 and DZ_max 2500, DZ 1525 lies halfway, so a gear
			// spanning 4 to 10 km/h gives 7.
			Speed = MinimumSpeedPerGang[Gang]+(DZ - DZ_min)*(MaximumSpeedPerGang[Gang]-MinimumSpeedPerGang[Gang])/(DZ_max - DZ_min);
			TachoNadelValue = TachonadelMin + (Speed-MinimumSpeedPerGang[Gang])*(TachonadelMax-TachonadelMin)/(MaximumSpeedPerGang[Gang]-MinimumSpeedPerGang[Gang]);
		}
		else {
			Speed = 0;
			TachoNadelValue = TachonadelMin;
		}


		//Damping Geschwindigkeit Tachoanzeige Textanzeige
		SpeedNew = Mathf.SmoothDamp(SpeedNew, Speed, ref yVelocity_speed, smoothTime_speed);
	 	SpeedAnzeige.text = SpeedNew.ToString("F1") +" "+ Text_kmh[lang_id];

		PTO = DZ/3.52f;
		// Only the needle's Y rotation is damped and set; X and Z are forced to zero.
		float AngleY = Mathf.SmoothDamp(Tachonadel.localEulerAngles.y, TachoNadelValue.y, ref yVelocity, smoothTime);
		Tachonadel.localEulerAngles = new Vector3(0f, AngleY, 0f);
		

	}

	public void Preset_L_ha(float menge_l_ha)
	{
		Anzeige_L_ha_soll.text = "(" +  menge_l_ha.ToString("F0") + ")" ;
		AusbringMenge_Soll = menge_l_ha;
	}


	public void Set_Liter_per_ha(bool flag)
	{
		AusbringMenge = flag;
	}	

	public void Set_Ruehrung_ID(int RID)
	{
		RuehrungID = RID;
	}	
	

	IEnumerator NewMenge () {

		while(true)
		{
			yield return new WaitForSeconds (0.5f);
					
			// While not spraying or below DruckLimit the display shows zero; otherwise the target
			// plus up to ±2 jitter.
			if (AusbringMenge == true && Druck >= DruckLimit)
				{
				// Gear 7 with RuehrungID 3 at the top speed step under-doses by 40, so a 200 l/ha
				// target shows 158 to 162.
				if(Gang == 7 && RuehrungID == 3 && Drehzahl_ID == 4){
					Random_L_ha = AusbringMenge_Soll - 40 + Random.Range (-2f,2f);
					}
				else{
					Random_L_ha = AusbringMenge_Soll + Random.Range (-2f,2f);
					}
				Anzeige_L_ha.text = Random_L_ha.ToString("F1") + " " + Text_lha[lang_id];
				}
			else
				Anzeige_L_ha.text = "0.0" + " " + Text_lha[lang_id];
		}
			
	}


	public void Language(int lg)
	{
		lang_id = lg;

		SetGang(0);
		DuesenwahlINI();
	}


	void DuesenwahlINI()
	{
		Duesenanzeige.text = Text_Lg[lang_id] + ":\n04";
	}
}
