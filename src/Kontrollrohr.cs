/*
 * Each frame, compares the target pipe's concentration with the limit. It shows mats[1] when the
 * concentration is nonzero and at most the limit, and mats[0] otherwise. The label text follows
 * the language index.
 */
using UnityEngine;

public class Kontrollrohr : MonoBehaviour {

	public float ZielKonzentration;
	public float TargetKonzentration;
	
	public Renderer Target;
	
	public Material[] mats;
	
	public TextMesh TextField;
	public string[] Text_Lg;
	
	// Use this for initialization
	void Start () {
		TextField.text = Text_Lg[InformationHolder.GetLanguage()];
	}
	
	// Update is called once per frame
	void Update () 
	{
		TargetKonzentration = Target.gameObject.GetComponent<Rohr_Simulation>().GetConcentration();
		if(TargetKonzentration > ZielKonzentration || TargetKonzentration == 0)
		{
		renderer.material = mats[0];
		}
		else
		{
		renderer.material = mats[1];
		}
	}
	
	/// <summary>
	/// Stores Ziel as the limit that Update compares against.
	/// </summary>
	public void GetZielKonzentration(float Ziel)
	{
	ZielKonzentration = Ziel;
	}
	
	//========= Sprachsteuerung ==========
	public void Language(int lg)
	{
	TextField.text = Text_Lg[lg];
	}
}
