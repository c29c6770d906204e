/*
 * Drives an indicator image from gauge pressure. While spraying, pressure below DruckLimit gives
 * alpha and tiling 1; otherwise both come from curves evaluated at the pressure. The memory fields
 * keep the last values from spraying, so the check and its display keep their last result after
 * spraying stops.
 */
using UnityEngine;

public class IndikatorBild : MonoBehaviour {

	public bool SpritzeAn;
	public bool oben;
	
	public AnimationCurve AlphaCurve;
	public AnimationCurve TilingCurve;

	public float Druck;
	public float DruckLimit = 1;

	public float Alpha;
	public Vector2 Tiling;
	public float AlphaMemory;
	public float TilingMemory;
	
	public int ID;
	public GameObject DruckIndikator;
	public GameObject Tacho;
	
	public GameObject RichtigDisplay;
	public bool RichtigeWerte;
	public float Alpha_min;
	public float Alpha_max;
	public float Tiling_min;
	public float Tiling_max;

	// Use this for initialization
	void Start () {
		renderer.material.SetFloat("_Cutoff", 0);
	}
	
	// Update is called once per frame
	void Update () {
		
		renderer.material.SetFloat("_Cutoff", 1);
		
		if(SpritzeAn)
		{
			
						
			// ======== Indikator Bild Einstellungen ========
			Druck = Tacho.GetComponent<Tachometer>().GetDruck();
			
			// For example, with DruckLimit 1 a pressure of 0.8 shows the image at cutoff 1 and
			// scale 1.
			if(Druck < DruckLimit)
			{
			Alpha = 1;
			Tiling.x = 1;
			
			AlphaMemory = Alpha;
			TilingMemory = Tiling.x;			
			}
			else
			{		
			Alpha = AlphaCurve.Evaluate(Druck);
			Tiling.x = TilingCurve.Evaluate(Druck);
			
			AlphaMemory = Alpha;
			TilingMemory = Tiling.x;
			}
		}	
		else
		{
			Alpha = 1;
			Tiling.x = 1;
		}

		// Copying x into y keeps the tiling uniform.
		Tiling.y = Tiling.x;
					
		renderer.material.SetFloat("_Cutoff", Alpha);
		renderer.material.SetTextureScale("_MainTex", Tiling);
		
		// ======= Anzeige, ob der Wert übereinstimmt ======
		CheckRichtig();
	}
	
	// ===== Überprüft, ob der anligeweit des Bildes korrekt ist ======
	private void CheckRichtig()
	{
		// The result is correct only when both remembered values lie inside their inclusive
		// ranges, and the display object follows the result.
		if(AlphaMemory >= Alpha_min && AlphaMemory <= Alpha_max && TilingMemory >= Tiling_min && TilingMemory <= Tiling_max)
		{
			RichtigeWerte = true;
			RichtigDisplay.SetActiveRecursively(true);
		}
		else
		{
			RichtigeWerte = false;
			RichtigDisplay.SetActiveRecursively(false);
		}
	}
	
	public void SetSpritze(bool spritze)
	{
		SpritzeAn = spritze;
	}
	
	public bool GetIndikator()
	{
		return RichtigeWerte;
	}
	public void SetSchalterID(int DueseID)
	{
		ID = DueseID;
	}
}
