/*
 * Simulates the fresh-water tank through its alpha cutoff, where a lower cutoff means a fuller
 * tank. A pressurised inlet pipe fills it, and the pump drains it only while the switch is in
 * position 1. The level drives the outlet pipe's pressure and a needle, and Floating reports
 * filling (1), draining only (-1) or idle (0) to the gauge.
 */
using UnityEngine;

public class Frischwasser_Tank : MonoBehaviour {

	public GameObject Eingang;
	public bool Flag;
	
	public Transform Zeiger;
	public Vector3 Zeiger_leer;
	public Vector3 Zeiger_voll;
	
	public float cutOffValue		= 0.87f;
	public float cutOffMin 			= 0.13f;
	public float cutOffMax 			= 0.87f;
	public float cutOffLimit		= 0.85f;
	
	public float Fuellung_Speed 	= 0.05f;
	public bool Schalter02Richtig 	= true;
	public float Leerung = 5;
	
	
	public Color Color_Konz_min;
	public Color Color_Konz_max;
	public Color Color_empty;
	public Color Color_Mischung;
	public Texture Texture_Liquid;
	public GameObject Rohre;
	
	public Renderer Dest;
	
	public bool PumpeAktiv;
	
	public int Floating;		// Anzeige am Tacho

	// Use this for initialization
	void Start () {
		Color_Konz_min = Rohre.GetComponent<Rohre_Settings>().GetRohreWasser();
		Color_Konz_max = Rohre.GetComponent<Rohre_Settings>().GetRohreBruehe();
		Color_empty = Rohre.GetComponent<Rohre_Settings>().GetRohreLeer();
	}
	
	// Update is called once per frame
	void Update () {
		
		Flag = Eingang.GetComponent<Rohr_Simulation>().GetUnderPressure();
		
		// ============== Einfüllung ================
		if(Flag)
		{
			// Filling lowers the cutoff at Fuellung_Speed per second, and the clamp to
			// cutOffMin..cutOffMax sits only in this branch.
			cutOffValue -= Fuellung_Speed * Time.deltaTime;
			Floating = 1;

			// ============= Clamp-Funktion ==============
			if(cutOffValue < cutOffMin)
			{
				cutOffValue = cutOffMin;
				
			}
			else if(cutOffValue > cutOffMax)
			{
				cutOffValue = cutOffMax;
			}
		}
		else
		{
			Floating = 0;

		}
		
		// =========== Eingang-Farbe =============
		if(cutOffValue < cutOffLimit)
		{
			Dest.materials[1].color = Color_Konz_min;
			Dest.materials[1].SetTexture("_MainTex", Texture_Liquid);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure(true);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetConcentration(0);
		}
		else
		{
			Dest.materials[1].color = Color_empty;
			Dest.materials[1].SetTexture("_MainTex", null);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure(false);
			Dest.gameObject.GetComponent<Rohr_Simulation>().SetConcentration(0);
		}
		
		// ============= Entleerung ===============
		if(PumpeAktiv && Schalter02Richtig)
		{
			// Draining raises the cutoff at Leerung per second. Floating becomes -1 only if
			// nothing is filling in the same frame.
			cutOffValue+= Leerung * Time.deltaTime;

			if(!Flag)
			{
				Floating = -1;
			}
		}
		
		renderer.material.SetFloat("_Cutoff", cutOffValue);
		
		// ============= Tacho-Strom kalkulieren ===============
		Zeiger.localEulerAngles = Vector3.Slerp(Zeiger_leer, Zeiger_voll, (cutOffMax - cutOffValue) / (cutOffMax - cutOffMin));
	}
	
	public void SetPumpe(bool Pumpe)
	{
		PumpeAktiv = Pumpe;
	}
	
	public void SchalterTrigger(int Schalter)
	{
		// Only switch position 1 lets the pump drain this tank.
		if(Schalter == 1)
		{
			Schalter02Richtig = true;
		}
		else
		{
			Schalter02Richtig = false;
		}
	}
	
	public void SetPresetFW(float Menge)
	{
		cutOffValue = Menge;
	}
	
	public float GetFWMenge()
	{
		return cutOffValue;
	}
	
	public int GetFloating()
	{
		return Floating;
	}
}
