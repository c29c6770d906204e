/*
 * Simulates one pipe segment. It colours the pipe's second material from its parent's
 * Rohre_Settings, and each frame it can copy pressure, concentration and look from an upstream
 * Source pipe, then decide whether the liquid counts as flowing. Components such as Ruehrung and
 * Sauganschluss push state into it through the setters. Scenario_Settings reaches it through a
 * CheckPresets broadcast, which resets colour, texture and concentration for each exercise.
 * Material slot 1 carries the liquid look, so each renderer using this needs at least two
 * materials.
 */
using System;
using UnityEngine;

public class Rohr_Simulation : MonoBehaviour
{

	public float offsetX = 0;
	private float offsetY = 0;
	public Color RohrColor;
	public Texture RohrTexture;
	public Renderer Source;
	public bool underPressure = false;
	public float Concentration = 0;
	public bool MemoryConcentration = false;
	public bool ContainedBruehe = false;
	public bool floatingLiquid = false;
	public bool deliverLiquid = false;
	public GameObject LiquidSource = null;
	public bool MultiLiquidSource = false;
	public GameObject[] MultiLS;
	/// <summary>
	/// Count of MultiLS entries, cached in Start. DecideFloating loops up to this count, so it has
	/// to keep matching the MultiLS array for as long as the pipe runs.
	/// </summary>
	private int	List;
	private	int	i;
	public bool SpecialLiquidSource1 = false;
	public GameObject SpecialLS1;
	public bool SpecialLiquidSource2 = false;
	public GameObject SpecialLS2;
	public string InExercisesMitBruehe;
	public string InExercisesMitFW;
		float scrollSpeed = 0.2f;
		public float ScrollDirection = 1f;
		public float TilingX = 1f;
		public float TilingY = 1f;
	public bool ProvideMaterial = true;

	void Start () {
		// Pipes whose renderer name contains "00" are skipped here and in CheckPresets, so they
		// keep whatever material they were given.
		if (!renderer.name.Contains("00")) {

		RohrColor=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreLeer();
		this.renderer.materials[1].color = RohrColor;

		RohrTexture=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreLeerTexture();
		this.renderer.materials[1].SetTexture("_MainTex", RohrTexture);


			// Texture repeats follow the pipe's length: a local Y scale of 4 gives a TilingY of 2.
			TilingY = 0.5f*this.transform.localScale.y;
			this.renderer.materials[1].SetTextureScale ("_MainTex", new Vector2(TilingX,TilingY));
		}
		if (MultiLiquidSource) {
			List = MultiLS.Length;
		}
	}


	void Update () {

	
		// Values are read from Source at the moment this runs. Along a chain of pipes, a change
		// may therefore reach the far end one frame per link, depending on Update order.
		if (ProvideMaterial && Source != null) {
				underPressure = ((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetUnderPressure ();
				Concentration = ((Rohr_Simulation)Source.gameObject.GetComponent("Rohr_Simulation")).GetConcentration ();

				this.renderer.materials[1].color = Source.materials[1].color;
				this.renderer.materials[1].SetTexture("_MainTex", Source.materials[1].GetTexture("_MainTex"));

			// ContainedBruehe latches: once a positive concentration is seen it stays true,
			// because nothing in this class sets it back.
			if (MemoryConcentration) {
				if (Concentration > 0) {
				ContainedBruehe = true;
				}
			}

		}

		DecideFloating ();
		Floating ();
	}


	void DecideFloating () {

		// Sources are tried in priority order: LiquidSource, then MultiLiquidSource, then
		// SpecialLiquidSource1, then the pipe's own pressure. Only the first one configured
		// decides.
		if (LiquidSource) {
			floatingLiquid = ((Rohr_Simulation)LiquidSource.GetComponent("Rohr_Simulation")).GetfloatingLiquid();

		} else if (MultiLiquidSource) {
			// The pipe flows if any of the first List sources flows.
			floatingLiquid = false; i=0;
			while (i<List) {
				if (((Rohr_Simulation)MultiLS[i].GetComponent("Rohr_Simulation")).GetfloatingLiquid()) {
					floatingLiquid = true;
				}
				i++;
			}
		}else if (SpecialLiquidSource1) {

			// The tank reports 0 for still, and 1 or -1 for flow with a direction. Any other value
			// leaves both fields as they were.
			switch(((Frischwasser_Tank)SpecialLS1.GetComponent("Frischwasser_Tank")).GetFloating()) {
				case 0:
					floatingLiquid = false;
					break;
				case 1:
					floatingLiquid = true;
					ScrollDirection = 1f;
					break;
				case -1:
					floatingLiquid = true;
					ScrollDirection = -1f;
					break;
				default:
					break;
			}

		}else if(!SpecialLiquidSource2){
			
			if(deliverLiquid){
			if(underPressure){
			floatingLiquid = true;
			}else{
			floatingLiquid = false;
			}
			}

		}
	}

	void Floating () {

	}
	
	public bool GetfloatingLiquid () {
		return floatingLiquid;
	}

	public void SetfloatingLiquid (bool FLin) {
		floatingLiquid = FLin;
	}

	public void SetUnderPressure (bool pressure) {
		underPressure = pressure;
	}

	public bool GetUnderPressure () {
		return underPressure;
	}

	public void SetConcentration (float conz) {
		Concentration = conz;
	}

	public float GetConcentration () {
		return Concentration;
	}

	public bool GetContained () {
		return ContainedBruehe;
	}

	/// <summary>
	/// Exercise membership is a substring test on the digits: with InExercisesMitBruehe set to
	/// "23", exercises 2 and 3 both match. The Bruehe list is checked first, so an exercise listed
	/// in both gets the Bruehe look and a concentration of 0.0075. An exercise listed in neither
	/// resets the pipe to empty.
	/// </summary>
	public void CheckPresets (int exercise) {

		if (!renderer.name.Contains("00")) {

			//Bruehe_Tank	

			if (InExercisesMitBruehe.Contains (exercise.ToString())) {
				Concentration = 0.0075f;
				RohrColor=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreBruehe();
				this.renderer.materials[1].color = RohrColor;
				
				RohrTexture=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetFluessigkeitTexture();
				this.renderer.materials[1].SetTexture("_MainTex", RohrTexture);	
			} else if (InExercisesMitFW.Contains (exercise.ToString())) {
				Concentration = 0f;
				RohrColor=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreWasser();
				this.renderer.materials[1].color = RohrColor;
				
				RohrTexture=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetFluessigkeitTexture();
				this.renderer.materials[1].SetTexture("_MainTex", RohrTexture);			
			} else {
				Concentration = 0f;
				RohrColor=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreLeer();
				this.renderer.materials[1].color = RohrColor;
				
				RohrTexture=((Rohre_Settings)this.transform.parent.gameObject.GetComponent("Rohre_Settings")).GetRohreLeerTexture();
				this.renderer.materials[1].SetTexture("_MainTex", RohrTexture);		
			}
		}
	}
}
