/*
 * Canister emptied by clicking. While active, its cutoff rises by Leerung_Speed per second until
 * it reaches leer. Each frame it feeds a matching share of Kannister_Inhalt at
 * Kannister_Konzentration into the hopper and moves a needle.
 */
using UnityEngine;

public class Kannister : MonoBehaviour {
	
	public bool Active;
	public Renderer Konzentrat;
	public float cutOffValue = 0.001f;
	public float cutOffLimit= 0.001f;
	
	public GameObject Konz_Partikel;
	
	public Transform Zeiger;
	public Vector3 Zeiger_leer;
	public Vector3 Zeiger_voll;
	
	public float Leerung_Speed 	= 0.05f;
		
	public float leer 	= 0.8f;
	public GameObject Schleuse;

	public float Kannister_Inhalt = 12;
	public float Kannister_Konzentration = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Active)
		{
			cutOffValue += Leerung_Speed * Time.deltaTime;
		
			// The amount is scaled so that a full rise to leer pours the whole content. With the
			// defaults that is 0.05*12/0.8 = 0.75 per second.
			Schleuse.GetComponent<Einspuehlschleuse>().Einfuellung(Leerung_Speed*Time.deltaTime*Kannister_Inhalt*1/leer, Kannister_Konzentration);
	
			if(cutOffValue < cutOffLimit)
			{
				cutOffValue = cutOffLimit;
			}
			else if(cutOffValue > leer)
			{
				cutOffValue = leer;
				Active = false;
				Konz_Partikel.SetActiveRecursively(false);
			}
			
			Konzentrat.material.SetFloat("_Cutoff", cutOffValue);
			Zeiger.localEulerAngles = Vector3.Slerp(Zeiger_leer, Zeiger_voll, (cutOffValue)*1/leer);
		}
	}
	
	// ========== Maus Input (Einfuellung) ===========
	void OnMouseDown()
	{
		// Clicks toggle pouring only while the canister is not yet empty.
		if(cutOffValue < leer)
		{
		Active = !Active;
		
			if(Active)
			{
			Konz_Partikel.SetActiveRecursively(true);
			}
			else
			{
			Konz_Partikel.SetActiveRecursively(false);
			}
		}
	}
}
