/*
 * Models a clickable switch that passes pipe fluid from Source to Dest while on. Clicks and Preset
 * change Activated and the material, and both forward the new state to TriggerTarget as a Trigger
 * message; Update applies SetTubes every frame. Preset and the Drehschalter methods can disable
 * the collider, which stops clicks from reaching OnMouseDown.
 */
using UnityEngine;

public class Toggle_Schalter : MonoBehaviour {
	
	public bool Activated = false;
	public Material[] MatList;
	public Renderer Source, Dest;
	public Color ColorRem;
	public Texture TextureRem;
	public GameObject TriggerTarget;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		SetTubes();
	}
	void OnMouseDown() {
		
		Activated = !Activated;
		if (Activated) {
			// MatList[1] is the on look and MatList[0] the off look.
			renderer.material = MatList[1];
		}
		else {
			renderer.material = MatList[0];
		}
		if(TriggerTarget)
			TriggerTarget.SendMessage("Trigger",Activated);
		
	}
	
	public void Preset(int Setting) {
		// Settings 3 and 2 lock the switch by disabling its collider, 3 held on and 2 held off; 1
		// and any other value leave it clickable, on or off.
		if(Setting == 3 ){  //Ausgeschaltet
			collider.enabled = false;
			renderer.material = MatList[3];
			Activated = true;
		}
		else if(Setting == 2){  //Oben Pappe
			collider.enabled = false;
			renderer.material = MatList[2];
			Activated = false;
			
		}
		else if(Setting == 1){  //Eingeschaltet
			collider.enabled = true;
			renderer.material = MatList[1];
			Activated = true;
			
		}
		else {  //Normal
			collider.enabled = true;
			renderer.material = MatList[0];
			Activated = false;
			
		}
		if(TriggerTarget)
			TriggerTarget.SendMessage("Trigger",Activated);
	}
	
	void SetTubes(){
		// Each frame while on and Source is pressurized, Dest takes Source's colour, texture,
		// pressure and concentration; otherwise Dest is depressurized.
		if (Activated && ((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure()){
			Dest.materials[1].color = Source.materials[1].color;
			Dest.materials[1].SetTexture("_MainTex",Source.materials[1].GetTexture("_MainTex"));
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure());
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetConcentration(((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetConcentration());		
			((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).SetfloatingLiquid(((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).GetfloatingLiquid());		
		}
		else{
			((Rohr_Simulation)Dest.gameObject.GetComponent("Rohr_Simulation")).SetUnderPressure(false);
			((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).SetfloatingLiquid(false);
		}
	}
	
	// Drehschalter: Aktiviere den Schalter und löse Collider auf
	public void Drehschalter_SetActive (string schalter) {
		// Matches by substring of the object name, so one call can affect several switches; unlike
		// Preset, no Trigger message is sent.
		if ( name.Contains(schalter)) {
			renderer.material = MatList[0];
			Activated = false;
			
			collider.enabled = true;
		}
	}
	// Drehschalter: Deaktiviere den Schalter und setze Collider still
	public void Drehschalter_SetInactive (string schalt) {
		
		if ( name.Contains(schalt)) {
			renderer.material = MatList[2];
			Activated = false;
			collider.enabled = false;
		}
	}
	
}
