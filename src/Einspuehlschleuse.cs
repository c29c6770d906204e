/*
 * Simulates the hopper's volume and concentration. Other scripts add liquid through Einfuellung
 * and remove it through Leerung. Update turns that state into a fill level shown through the alpha
 * cutoff, a mixed colour, and pressure and concentration on the outlet pipe. Update also advances
 * flags that become true once the hopper was contaminated, emptied, refilled with zero
 * concentration and emptied again, which CheckExercise1 reports.
 */
using UnityEngine;

public class Einspuehlschleuse : MonoBehaviour {

	// ==== Volumen Parameter ====
	public float V_Schleuse_max = 45;
	public float V_Schleuse_border = 0.2f;
	public float V_Schleuse;
	
	// ==== Farb Parameter ====
	public Color Color_Konz_min;
	public Color Color_Konz_max;
	public Color Color_empty;
	public Texture Texture_Liquid;
	public GameObject Rohre;
	public Color Color_Mischung;
	
	// ==== Mischparameter ====
	public float Konzentration;							
	public float Reines_Konzentrat;
		
	// ==== Bestimmung Zieldüse ====
	public Renderer Dest;
	public AnimationCurve Curve;
	
	// ==== Auswertung ====
	public float cutOffValue = 0.69f;
	public float cutOffMin = 0.001f;
	public float cutOffMin_A = 0.46f;
	public float cutOffMin_B = 0.59f;
	public float cutOffMax = 0.69f;
	
	public GameObject BrueheFuellRohr;
	
	public bool AbbruchGesendet;
	public int AbbruchID;
	public bool Mindestens1xKontaminiert;
	public bool Mindestens1xNichtLeer;
	
	public bool NachKontaminationGeleert;
	public bool NachKontGeleertGereinigt;
	public bool RichtigeSpuelung;

	// Use this for initialization
	void Start () {
		Color_Konz_min = Rohre.GetComponent<Rohre_Settings>().GetRohreWasser();
		Color_Konz_max = Rohre.GetComponent<Rohre_Settings>().GetRohreBruehe();
		Color_empty = Rohre.GetComponent<Rohre_Settings>().GetRohreLeer();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Near-empty uses cutOffMax, and up to V_Schleuse_border the value holds at cutOffMin_B.
		// Above that it falls linearly to cutOffMin_A at V_Schleuse_max. With the defaults, a
		// volume of 22.6 gives (0.46-0.59)*(22.4/44.8)+0.59 = 0.525.
		if(V_Schleuse <= 0.005f)
		{
			cutOffValue = cutOffMax;
		}
		else if(V_Schleuse <= V_Schleuse_border)
		{
			cutOffValue = cutOffMin_B;
		}
		else
		{			
			cutOffValue = (cutOffMin_A - cutOffMin_B)*(V_Schleuse-V_Schleuse_border)/(V_Schleuse_max-V_Schleuse_border)+cutOffMin_B;
		}
		
		renderer.material.SetFloat("_Cutoff", cutOffValue);
		
		// ===== Mix-Farbe für Austritt ====
		Color_Mischung = Color.Lerp(Color_Konz_min, Color_Konz_max, Curve.Evaluate(Konzentration));
		renderer.material.color = Color_Mischung;
		
		// ===== Farbe des Austrittes ====
		if(V_Schleuse > 0.005f)
		{
			Dest.materials[1].color = Color_Mischung;
			Dest.materials[1].SetTexture("_MainTex", Texture_Liquid);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure(true);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetConcentration(Konzentration);
		}
		else
		{			
			Dest.materials[1].color = Color_empty;
			Dest.materials[1].SetTexture("_MainTex", null);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure(false);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetConcentration(0);
		}
		
		// ======= Überprüft, ob der Tank korrekt gespült wurde =========
		if(Konzentration != 0)
		{
			Mindestens1xKontaminiert = true;
			RichtigeSpuelung = false;
		}
		if(V_Schleuse != 0)
		{
			Mindestens1xNichtLeer = true;
		}
		
		if(Mindestens1xKontaminiert && Mindestens1xNichtLeer && V_Schleuse <= 0.01f)
		{
			NachKontaminationGeleert = true;
		}
		
		if(NachKontaminationGeleert && V_Schleuse != 0 && Konzentration == 0)
		{
			RichtigeSpuelung = true;
		}
		// Unlike the latched flags above, this one is recomputed every frame and holds only while
		// a correct rinse sits with the hopper near empty.
		if(RichtigeSpuelung && V_Schleuse <= 0.01f)
		{
			NachKontGeleertGereinigt = true;
		}
		else
		{
			NachKontGeleertGereinigt = false;
		}
	}
	
	public void Einfuellung(float Liter, float Konz)
	{		
		// Mixing keeps the amount of pure concentrate. For example, 10 units at 0.2 plus 5 units
		// at 1.0 gives 7, and 7/15 ≈ 0.467.
		Reines_Konzentrat = V_Schleuse * Konzentration + Liter * Konz;
		
		V_Schleuse += Liter;
		// Overflow clamps the volume at the maximum. An abort goes to the Feedback object's
		// Auswertung once, and only if concentrate is present.
		if(V_Schleuse > V_Schleuse_max)
		{
			if(!AbbruchGesendet && Konzentration > 0)
			{
				GameObject.Find("Feedback").gameObject.GetComponent<Auswertung>().Abbruch(AbbruchID);
				AbbruchGesendet = true;
			}
			
			V_Schleuse = V_Schleuse_max;
			Konzentration = Reines_Konzentrat / V_Schleuse;
		}
		else
		{
			Konzentration = Reines_Konzentrat / V_Schleuse;
		}
	}
	public void Leerung(float Liter)
	{
		// Draining removes liquid at the current concentration, so the concentration stays the
		// same. It only resets, together with the volume, when the volume goes below zero.
		Reines_Konzentrat = V_Schleuse * Konzentration - Liter * Konzentration;
		
		V_Schleuse -= Liter;
		if(V_Schleuse < 0)
		{
			V_Schleuse = 0;
			Konzentration = 0;
		}
		else
		{
			Konzentration = Reines_Konzentrat / V_Schleuse;
		}
		
		// The drained amount is passed on as a rate per second.
		BrueheFuellRohr.GetComponent<Bruehe_Tank_Fuellen>().SetFuellmenge(Liter / Time.deltaTime);
	}
	
	public bool CheckExercise1()
	{
		return NachKontGeleertGereinigt;
	}
}
