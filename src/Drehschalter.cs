/*
 * Models a rotary switch that routes pipe state every frame. A Collect switch connects the Source
 * pipe chosen by Pose to Dest[0]; a Provide switch connects Source[0] to Dest[Pose]. SetSchalterID
 * rotates the parent to the chosen pose and reports it to up to two trigger targets through
 * SchalterTrigger.
 */
using UnityEngine;

public class Drehschalter : MonoBehaviour {
	
	public int Pose;
	public Vector3[] Poses;
	
	public Material[] Mats;

	//Darf alle Rohre überall speisen
	public bool Collect;
	public bool Provide;
	public Renderer[] Source;
	public Renderer[] Dest;
	private int List;
	private int i;

	//Trigger target setzen
	public GameObject TriggerTarget;
	public GameObject TriggerTarget2;
	
	// Verschalten
	void Update(){
		SetTubes();
	}
	
	public void SetSchalterID(int ID){
		Pose = ID;
		SetPose();
		
		if(TriggerTarget){
			TriggerTarget.SendMessage("SchalterTrigger", Pose);
		}
		if(TriggerTarget2){
			TriggerTarget2.SendMessage("SchalterTrigger", Pose);
		}
	}
	
	void SetPose(){
		transform.parent.localEulerAngles = Poses[Pose];
	}
	
	public int GetPose(){
		return Pose;
	}
	
	void SetTubes(){
		if (Collect) {
			List = Source.Length;
				// Every source's floatingLiquid flag is cleared first, so only the selected source
				// gets Dest[0]'s flag back; a null entry at Pose leaves Dest[0] as it was.
				for (i=0; i<List; i++){
					if(Source[i] != null){
						Source[i].gameObject.GetComponent<Rohr_Simulation>().SetfloatingLiquid(false);
					}
				}
				if(Source[Pose] != null){
					Dest[0].materials [1].color = Source [Pose].materials [1].color;
					Dest[0].materials [1].SetTexture ("_MainTex",Source [Pose].materials [1].GetTexture ("_MainTex"));
					Dest [0].gameObject.GetComponent<Rohr_Simulation> ().SetUnderPressure (Source [Pose].gameObject.GetComponent<Rohr_Simulation> ().GetUnderPressure ());
					Dest [0].gameObject.GetComponent<Rohr_Simulation> ().SetConcentration (Source [Pose].gameObject.GetComponent<Rohr_Simulation> ().GetConcentration ());
					Source[Pose].gameObject.GetComponent<Rohr_Simulation>().SetfloatingLiquid(Dest[0].gameObject.GetComponent<Rohr_Simulation>().GetfloatingLiquid());
				}
		} else if (Provide) {
			List = Dest.Length;
				// All outlets are depressurized first, so at most the selected one is under
				// pressure after this frame. If the selected outlet is null, the source's
				// floatingLiquid flag is cleared.
				for (i=0; i<List; i++){
					if(Dest[i] != null){
						Dest[i].gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure(false);
					}
				}
				if (Source[0].gameObject.GetComponent<Rohr_Simulation>().GetUnderPressure() && Dest[Pose] != null){
					Dest[Pose].materials[1].color = Source[0].materials[1].color;
					Dest[Pose].materials[1].SetTexture ("_MainTex",Source[0].materials[1].GetTexture ("_MainTex"));
					Dest[Pose].gameObject.GetComponent<Rohr_Simulation>().SetUnderPressure( true );
					Dest[Pose].gameObject.GetComponent<Rohr_Simulation>().SetConcentration( Source[0].gameObject.GetComponent<Rohr_Simulation>().GetConcentration() );
					Source[0].gameObject.GetComponent<Rohr_Simulation>().SetfloatingLiquid(Dest[Pose].gameObject.GetComponent<Rohr_Simulation>().GetfloatingLiquid());
				} else if(Dest[Pose] == null){
					Source[0].gameObject.GetComponent<Rohr_Simulation>().SetfloatingLiquid(false);
				}
		}
	}
	/// <summary>
	/// Matches by substring of the object name, so one call can switch the material on several
	/// switches whose names contain it.
	/// </summary>
	public void Drehschalter_SetActive(string schalter){
		if (gameObject.name.Contains(schalter)){
			renderer.material = Mats[1];
		}
	}
	
	public void Drehschalter_SetInactive(string schalt){
		if (gameObject.name.Contains(schalt)){
			renderer.material = Mats[0];
		}
	}
}
