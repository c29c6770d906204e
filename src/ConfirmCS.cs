/*
 * Acts as a language-aware GUI button with normal, hover and pressed textures. Releasing it either
 * hides the Frontend panel or, when none is assigned, stores start and restart flags in
 * InformationHolder and loads scene 1. On scene start, Skip1 and Skip2 buttons restore state from
 * those flags. They broadcast language and exercise to FrontendAll and show the comparison pipe
 * according to the help flag.
 */
using UnityEngine;

public class ConfirmCS : MonoBehaviour {

	public Texture2D image1;
	public Texture2D image2;
	public Texture2D image3;
	public Texture2D image4;
	public int buttonSelected;
	public int buttonReceived;
	public GameObject Frontend;
	public GameObject FrontendAll;
	public GameObject FullScreen_Toggle;
	public GameObject SetScenario;

	public bool RestartSet;
	public bool Skip1;
	public bool Skip2;

	public Texture2D[] texture1_list;
	public Texture2D[] texture2_list;
	public Texture2D[] texture3_list;
	public Texture2D[] texture4_list;

	public Material Vergleich;
	public GameObject Vergleichsrohr;

	public GameObject Ex_Text;

	void OnMouseEnter ()
	{
		guiTexture.texture = image2;
	}

	void OnMouseExit ()
	{
		guiTexture.texture = image1;
	}

	void OnMouseDown ()
	{
		guiTexture.texture = image3;
	}
	
	void OnMouseUp ()
	{
		if (Frontend){
			Frontend.SetActiveRecursively(false);
			guiTexture.texture = image1;
		} else {
			InformationHolder.SetStartFlag(true);
			InformationHolder.SetRestartFlag(RestartSet);
			if (!RestartSet){
				InformationHolder.SetHelpFlag(false);
			}
			Application.LoadLevel(1);
		}
		if(SetScenario){
			SetScenario.SendMessage("ScenarioSetting");
		}
		if (!Skip1 && !Skip2){
			Ex_Text.GetComponent<Exercise_Set>().SetExerciseInfo();
		}
		InformationHolder.SetRestartFlag(RestartSet);
		// On a restart with Skip2, the comparison pipe's visibility follows the help flag and it
		// receives the target dilution from InformationHolder.
		if (Skip2 && InformationHolder.GetRestartFlag()) {
			Vergleichsrohr.SetActiveRecursively(InformationHolder.GetHelpFlag());
			Vergleichsrohr.GetComponent<Kontrollrohr>().GetZielKonzentration(InformationHolder.GetZielverduennung());
		}
		if (Skip1) {
			Vergleichsrohr.SetActiveRecursively(InformationHolder.GetHelpFlag());

		}
	}
	
	void Start(){
		Language(InformationHolder.GetLanguage());
		guiTexture.texture = image1;
		if (Skip1 && InformationHolder.GetStartFlag()){
			Vergleichsrohr.SetActiveRecursively(false);
			Frontend.SetActiveRecursively(false);
			FrontendAll.BroadcastMessage("Language", InformationHolder.GetLanguage());
			// SetExercise receivers take a zero-based index, so 0 selects exercise 1.
			FrontendAll.BroadcastMessage("SetExercise", 0);
		}
		if (Skip2 && InformationHolder.GetRestartFlag()) {
			// Deferred by 0.2 seconds so other objects finish Start before receiving
			// SetExercise.
			Invoke("ConfirmSkip2", 0.2f);
		}
	}

	void ConfirmSkip2(){
		Debug.Log(gameObject.name + " | ConfirmSkip2 Uebung: " + InformationHolder.GetUebung());
		// Subtracts 1 because InformationHolder holds the one-based exercise, and
		// Auswertung.SetExercise adds 1 back.
		FrontendAll.BroadcastMessage("SetExercise", InformationHolder.GetUebung()-1);
		Frontend.SetActiveRecursively(false);
		Vergleich.color = InformationHolder.GetVergleichsfarbe();
		Vergleichsrohr.SetActiveRecursively(InformationHolder.GetHelpFlag());
		Vergleichsrohr.GetComponent<Kontrollrohr>().GetZielKonzentration(InformationHolder.GetZielverduennung());
	}
	
	/// <summary>
	/// Each texture list needs an entry for every language index; the button shows the normal
	/// texture right away.
	/// </summary>
	public void Language(int buttonSelected){
		buttonReceived = buttonSelected;

		image1 = texture1_list[buttonReceived];
		image2 = texture2_list[buttonReceived];
		image3 = texture3_list[buttonReceived];
		image4 = texture4_list[buttonReceived];
		guiTexture.texture = image1;
	}
	
	public void SetExercise(int button_Selected){
		buttonSelected = button_Selected;
	}
}
