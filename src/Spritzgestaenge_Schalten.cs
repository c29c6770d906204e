/*
 * Switches a sprayer boom on and off by mouse click and keeps the connected parts in step. Clicks
 * only toggle while a gear is engaged, and SetGang(0) forces the boom off; either way
 * Duesenschalten swaps the boom material and texture, informs the tank and switches each nozzle.
 * Each frame Update derives the spraying state from the switch and the Source pipe's pressure,
 * pushes changes to the tachometer and three indicator images, then SetTubes passes the pipe state
 * from Source to Dest.
 */
using UnityEngine;

public class Spritzgestaenge_Schalten : MonoBehaviour {
	public bool Activated;
	public Material[] MatList;
	public Material Spritzgestange_S06;
	public Texture[] S06_Textures;

	public GameObject[] Duesen;
	public GameObject Bruehe;
	public GameObject Tacho;
	public Renderer Source,Dest;
	private int List;
	private int i;

	public int Gang;

	public GameObject Indikator_oben;
	public GameObject Indikator_unten;
	public GameObject Indikator_Boden;

	//Für die Anzeige Spritzung an/aus
	private bool status;
	/// <summary>
	/// Last state sent to the displays; it starts false, so nothing is sent until spraying first
	/// turns on.
	/// </summary>
	private bool status_compare;

	void Start () {
		// Shows the empty-boom texture at start, matching the off state.
		Spritzgestange_S06.SetTexture("_MainTex",S06_Textures[0]);
	}
	
	// Update is called once per frame
	void Update() {

		//status an/aus ermitteln
		if (Activated && ((Rohr_Simulation)Source.GetComponent("Rohr_Simulation")).GetUnderPressure()){
			status =true;
		}else{
			status =false;
		}

		//Wenn Änderung Spritzung an/aus, dann Texttafel aktualisieren
		if (status != status_compare) {

			((Tachometer)Tacho.GetComponent("Tachometer")).Set_Liter_per_ha(status); 
			((IndikatorBild)Indikator_oben.GetComponent("IndikatorBild")).SetSpritze(status);  
			((IndikatorBild)Indikator_unten.GetComponent("IndikatorBild")).SetSpritze(status);
			((IndikatorBild)Indikator_Boden.GetComponent("IndikatorBild")).SetSpritze(status);
			status_compare = status;
		}

		SetTubes();
	}
	/// <summary>
	/// Ignored in neutral, so the boom can only be switched on while Gang is non-zero.
	/// </summary>
	void OnMouseDown() {
		if(Gang != 0)
		{
			Activated = !Activated;
			Duesenschalten();
		}
	}
	void SetTubes(){
		// Fluid passes on only while this switch is off and Source is pressurized; otherwise Dest
		// loses pressure and Source's floating flag is cleared, every frame.
		if (!Activated && ((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure()){
		Dest.materials[1].color = Source.materials[1].color;
		Dest.materials[1].SetTexture("_MainTex",Source.materials[1].GetTexture("_MainTex"));
		((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure());
		((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetConcentration(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetConcentration());		
		((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).SetfloatingLiquid(((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).GetfloatingLiquid());		
		}
		else {
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(false);
			((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).SetfloatingLiquid(false);	}
	}
	public void SetGang(int gear)
	{
		Gang = gear;
		// Dropping to neutral switches the boom and all nozzles off.
		if(Gang == 0)
		{
			Activated = false;			
			Duesenschalten();
		}
	}
	
	void Duesenschalten() {
		// Null slots in Duesen are skipped, so the array may contain gaps.
		List = Duesen.Length;
		
		((Bruehe_Tank)Bruehe.GetComponent("Bruehe_Tank")).SetDuesen(Activated);		
		
		if (Activated) {
			//Rohr Spritzgestänge Farbe nachfüllen
			renderer.material = MatList[1];
			Spritzgestange_S06.SetTexture("_MainTex",S06_Textures[1]);
			
			for (i = 0; i<List; i++ ) {
				if (Duesen[i] != null) {			
						((DuesenSchalten)Duesen[i].gameObject.GetComponent("DuesenSchalten")).SetDuese(true);
					}
				}
			}
		else {
			//Rohr Spritzgestänge Farbe entleeren
			renderer.material = MatList[0];
			Spritzgestange_S06.SetTexture("_MainTex",S06_Textures[0]);
			
			for (i = 0; i<List; i++ ) {
				if (Duesen[i] != null) {
						((DuesenSchalten)Duesen[i].gameObject.GetComponent("DuesenSchalten")).SetDuese(false);
					}
			}
			
		}

	
	}

	public bool GetActivated()
	{
		return Activated;
	}
}
