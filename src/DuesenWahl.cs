/*
 * Hidden, clickable selector for one nozzle. A click pushes its ID to three nozzle switches, two
 * indicator images and the gauge, then writes the localized caption and the nozzle name to the
 * display text. Language picks the caption from Text_Lg by index.
 */
using UnityEngine;

public class DuesenWahl : MonoBehaviour {

	public GameObject Destination1;
	public GameObject Destination2;
	public GameObject Destination3;
	public GameObject DestinationInd1;
	public GameObject DestinationInd2;
	
	public GameObject Tacho;
	public TextMesh Duesenanzeige;
	public string Duese;
	
	public int ID;
	
	public string[] Text_Lg;
	public string Kaliber;

	// Use this for initialization
	void Start () {
		// ===== Sprache =====
		Language(InformationHolder.GetLanguage());
		// Clicks still reach OnMouseDown through the collider while the mesh stays invisible.
		renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Enabling or disabling the collider turns clicking on or off.
	/// </summary>
	public void DuesenPreset(bool preset)
	{
		if(preset)
		{
			collider.enabled = true;
		}
		else
		{
			collider.enabled = false;
		}
	}
	
	void OnMouseDown()
	{
		Destination1.GetComponent<DuesenSchalten>().SetSchalterID(ID);
		Destination2.GetComponent<DuesenSchalten>().SetSchalterID(ID);
		Destination3.GetComponent<DuesenSchalten>().SetSchalterID(ID);
		DestinationInd1.GetComponent<IndikatorBild>().SetSchalterID(ID);
		DestinationInd2.GetComponent<IndikatorBild>().SetSchalterID(ID);
		
		Tacho.GetComponent<Tachometer>().SetDuese(ID);
		
		Duesenanzeige.text = Kaliber + ":\n" + Duese;
	}

	public void Language(int lg)
	{
		Kaliber = Text_Lg[lg];
	}
}
