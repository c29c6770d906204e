/*
 * Help toggle tied to one exercise. It can only turn on while the selected exercise equals
 * RefButton, and choosing another exercise turns it off. When on, it shows the comparison pipe in
 * Vergleichsfarbe, stores the colour, target dilution and help flag in InformationHolder, and
 * passes the target to Kontrollrohr. When off, it hides the pipe and clears the flag.
 */
using UnityEngine;

public class Hilfe_Option : MonoBehaviour {

	public int button_selected;
	public int RefButton;
	public Texture2D[] Tex;
	public bool Activated;
	public Color Vergleichsfarbe;
	public Material Vergleichsrohr_Mat;
	public GameObject Vergleichsrohr;
	public float Zielverduennung;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetExercise(int button)
	{
		button_selected = button;
		if(RefButton != button_selected)
		{
			guiTexture.texture = Tex[0];
			if(Activated)
			{
				Activated = false;
				SetVergleichsrohr();
			}
		}
	}
	
	void OnMouseDown()
	{
		Activated = !Activated;
		if(Activated && RefButton == button_selected)
		{
			guiTexture.texture = Tex[1];
			SetVergleichsrohr();
		}
		else
		{
			guiTexture.texture = Tex[0];
			Activated = false;
			SetVergleichsrohr();
		}
	}
	
	void SetVergleichsrohr()
	{
		if(Activated)
		{
			Vergleichsrohr.SetActiveRecursively(true);
			Vergleichsrohr_Mat.color = Vergleichsfarbe;
			InformationHolder.SetVergleichsfarbe(Vergleichsfarbe);
			InformationHolder.SetZielverduennung(Zielverduennung);
			InformationHolder.SetHelpFlag(true);
			Vergleichsrohr.GetComponent<Kontrollrohr>().GetZielKonzentration(Zielverduennung);
		}
		else
		{
			Vergleichsrohr.SetActiveRecursively(false);
			InformationHolder.SetHelpFlag(false);
		}
	}
}
