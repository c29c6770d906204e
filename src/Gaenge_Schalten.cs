/*
 * Adds the clicked step to the gear, clamps it to 0 to 7 and forwards it to the gauge and
 * Spritzgestaenge_Schalten. The texture is Darsteller[ID+1], so a step of -1 shows index 0.
 */
using UnityEngine;

public class Gaenge_Schalten : MonoBehaviour {

	public int Gang = 0;
	public GameObject Tacho;
	public Texture[] Darsteller;
	public GameObject Target;
	
	public void SetGangID(int ID)
	{
		renderer.material.SetTexture("_MainTex", Darsteller[ID+1]);
		Gang += ID;
		if(Gang < 0)
		{
			Gang = 0;
		}
		else if(Gang > 7)
		{
			Gang = 7;
		}
		
		Tacho.GetComponent<Tachometer>().SetGang(Gang);
		Target.GetComponent<Spritzgestaenge_Schalten>().SetGang(Gang);
	}
}
