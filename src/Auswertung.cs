/*
 * Grades the finished exercise and fills the feedback panel. ShowItems activates the panel.
 * SetFeedbackFlags then reads the exercise number from InformationHolder and checks scene objects
 * found by name. For up to five rows it writes a yes or no label in a pass or fail colour. Finally
 * SetFeedBackText picks the summary text and the row captions for the current language. Abbruch is
 * a separate path that shows an abort message instead of grades. The language index lg is set from
 * outside through Language and selects both the summary array and the block of captions.
 */
using UnityEngine;

public class Auswertung : MonoBehaviour {
	
	public int Uebung = 1;
	public string[] TextSet;
	public string[] TextSet_en;
	public string[] TextSet_fr;
	public string[] TextSet_ru;
	public string[] FBstring1;
	public string[] FBstring2;
	public string[] FBstring3;
	public string[] FBstring4;
	public string[] FBstring5;
	public bool positiv_Feedback;
	/// <summary>
	/// Target mix for exercise 1: a concentration within RM_Delta of it passes. For example, 0.0080
	/// differs by 0.0005 and passes, while 0.0084 differs by 0.0009 and fails.
	/// </summary>
	public float Richtiges_Mischungsverhaeltnis = 0.0075f;
	public float RM_Delta = 0.0008f;
	public float FW_Limit = 0.13f;
	public float FW_Delta = 0.01f;
	public float Zielverduennung_4 = 0.001f;
	public float Zielverduennung_5 = 0.001f;
	/// <summary>
	/// Index 0 is the fail colour and index 1 the pass colour throughout the grading.
	/// </summary>
	public Color[] FB_Colors;
	public GameObject FeedbackSystem;
	public GameObject Textfeld;
	public GameObject FB1;
	public GameObject FB2;
	public GameObject FB3;
	public GameObject FB4;
	public GameObject FB5;
	public GameObject Ja_Nein_Objekte;
	public GameObject FBtext1;
	public GameObject FBtext2;
	public GameObject FBtext3;
	public GameObject FBtext4;
	public GameObject FBtext5;
	public GameObject Text_Objekte;
	public int lg;
	public string[] lg_Yes;
	public string[] lg_No;

	/// <summary>
	/// Activation comes first so that rows hidden by SetFeedbackFlags for shorter exercises stay
	/// hidden instead of being switched back on by the recursive activation.
	/// </summary>
	public void ShowItems(bool Show_){
		FeedbackSystem.SetActiveRecursively(Show_);
		SetFeedbackFlags();
	}

	/// <summary>
	/// Starts from a pass and clears positiv_Feedback on any failed check, so the summary is
	/// positive only if every graded row passed. Uebung is read from InformationHolder here,
	/// overriding whatever SetExercise stored.
	/// </summary>
	void SetFeedbackFlags() {
		Uebung = InformationHolder.GetUebung ();
		positiv_Feedback = true;
		switch(Uebung){
		case 1:
			// A
			if (Mathf.Abs (GameObject.Find ("Bruehe").GetComponent<Bruehe_Tank> ().GetKonzentration () - Richtiges_Mischungsverhaeltnis) < RM_Delta) {
				FB1.GetComponent<SetFB> ().SetFBText (lg_Yes[lg],FB_Colors[1]);
			} else {
				FB1.GetComponent<SetFB> ().SetFBText (lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// B
			if (Mathf.Abs(GameObject.Find("Frischwasser").GetComponent<Frischwasser_Tank>().GetFWMenge() - FW_Limit) < FW_Delta){
				FB2.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB2.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// C
			if(GameObject.Find("Rohr_17").GetComponent<Rohr_Simulation>().GetContained() || GameObject.Find("Rohr_69").GetComponent<Rohr_Simulation>().GetContained()){
				FB3.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[0]);
				positiv_Feedback = false;
			} else {
				FB3.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[1]);
			}
			
			// D
			if(GameObject.Find("Rohr_17").GetComponent<Rohr_Simulation>().GetConcentration() == 0
			   && GameObject.Find("Rohr_69").GetComponent<Rohr_Simulation>().GetConcentration() == 0
			   && GameObject.Find("Rohr_22").GetComponent<Rohr_Simulation>().GetConcentration() == 0
			   && GameObject.Find( "Einspuelschleuse_Inhalt").GetComponent<Einspuehlschleuse>().CheckExercise1()){
				FB4.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			}else {
				FB4.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// E
			if(GameObject.Find("Schalter_02").GetComponent<Drehschalter>().GetPose() == 2
			   && GameObject.Find("Schalter_03").GetComponent<Drehschalter>().GetPose() == 1
			   && GameObject.Find("Rohr_24").GetComponent<Bruehe_Tank_Fuellen>().Pose == 0){
				FB5.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB5.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			break;
		case 2:
			// A
			if(GameObject.Find("spritzbild_2_oben").GetComponent<IndikatorBild>().GetIndikator() 
			&& GameObject.Find("spritzbild_2_unten").GetComponent<IndikatorBild>().GetIndikator()){
				FB1.GetComponent<SetFB>().SetFBText(lg_Yes[lg], FB_Colors[1]);
			} else {
				FB1.GetComponent<SetFB>().SetFBText(lg_No[lg], FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// B - N/A
			FB2.GetComponent<SetFB>().SetFBText(lg_No[lg], FB_Colors[1]);
			
			// Rest trimmen
			FB3.SetActiveRecursively(false);
			FB4.SetActiveRecursively(false);
			FB5.SetActiveRecursively(false);
			
			break;
		case 3:
			// A
			if(GameObject.Find("spritzbild_3").GetComponent<IndikatorBild>().GetIndikator()){
				FB1.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB1.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// B - N/A
			FB2.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[1]);
			
			// Rest trimmen
			FB3.SetActiveRecursively(false);
			FB4.SetActiveRecursively(false);
			FB5.SetActiveRecursively(false);
			
			break;
		case 4:
			// A
			if(GameObject.Find("Bruehe").GetComponent<Bruehe_Tank>().GetKonzentration() < Zielverduennung_4) {
				FB1.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB1.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// B
			if(GameObject.Find("Bruehe").GetComponent<Bruehe_Tank>().GetTankFuellung() <= 55 
			   && GameObject.Find("Frischwasser").GetComponent<Frischwasser_Tank>().GetFWMenge() > 0.15f){
				FB2.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB2.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// Rest trimmen
			FB3.SetActiveRecursively(false);
			FB4.SetActiveRecursively(false);
			FB5.SetActiveRecursively(false);
			
			break;
		case 5:
			// A
			if(GameObject.Find("Bruehe").GetComponent<Bruehe_Tank>().GetKonzentration() < Zielverduennung_5) {
				FB1.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB1.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// B
			if(GameObject.Find("Bruehe").GetComponent<Bruehe_Tank>().GetTankFuellung() <= 55 
			   && GameObject.Find("Frischwasser").GetComponent<Frischwasser_Tank>().GetFWMenge() > 0.15f){
				FB2.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB2.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// C
			if(GameObject.Find("Schalter_F").GetComponent<Ruehrung>().GetRuehrungCheck()){
				FB3.GetComponent<SetFB>().SetFBText(lg_Yes[lg],FB_Colors[1]);
			} else {
				FB3.GetComponent<SetFB>().SetFBText(lg_No[lg],FB_Colors[0]);
				positiv_Feedback = false;
			}
			
			// Rest trimmen
			FB4.SetActiveRecursively(false);
			FB5.SetActiveRecursively(false);
			
			break;
		case 6:
			// Exercise 6 grades nothing: the yes/no objects are hidden and positiv_Feedback stays
			// true, so the positive summary is shown.
			Ja_Nein_Objekte.SetActiveRecursively(false);
			break;
		// Other exercise numbers skip grading, but SetFeedBackText still indexes the arrays with
		// them.
		default:
			break;
		}
		SetFeedBackText();
	}

	void SetFeedBackText(){
		// Summary texts are stored in pairs per exercise: positive at (Uebung-1)*2, negative right
		// after. Exercise 3 therefore uses entries 4 and 5, and six exercises take entries 0 to 11
		// ahead of the abort texts. An lg outside 0 to 3 leaves the summary unchanged.
		switch (lg){
		case 0:
			if(positiv_Feedback){
				Textfeld.guiText.text = TextSet[(Uebung-1) * 2];
			} else {
				Textfeld.guiText.text = TextSet[(Uebung-1) * 2 + 1];
			}
			break;
		case 1:
			if(positiv_Feedback){
				Textfeld.guiText.text = TextSet_en[(Uebung-1) * 2];
			} else {
				Textfeld.guiText.text = TextSet_en[(Uebung-1) * 2 + 1];
			}
			break;
		case 2:
			if(positiv_Feedback){
				Textfeld.guiText.text = TextSet_fr[(Uebung-1) * 2];
			} else {
				Textfeld.guiText.text = TextSet_fr[(Uebung-1) * 2 + 1];
			}
			break;
		case 3:
			if(positiv_Feedback){
				Textfeld.guiText.text = TextSet_ru[(Uebung-1) * 2];
			} else {
				Textfeld.guiText.text = TextSet_ru[(Uebung-1) * 2 + 1];
			}
			break;
		default: 
			break;
		}
		// Captions are stored in blocks of six per language and indexed Uebung-1+lg*6; for lg 1 in
		// exercise 2 that is entry 7.
		FBtext1.guiText.text = FBstring1[Uebung - 1 +lg*6];
		FBtext2.guiText.text = FBstring2[Uebung - 1 +lg*6];
		FBtext3.guiText.text = FBstring3[Uebung - 1 +lg*6];
		FBtext4.guiText.text = FBstring4[Uebung - 1 +lg*6];
		FBtext5.guiText.text = FBstring5[Uebung - 1 +lg*6];
		
		// A caption of "--" marks a row without caption and is shown as empty.
		if (FBtext1.guiText.text == "--"){ FBtext1.guiText.text = string.Empty;}
		if (FBtext2.guiText.text == "--"){ FBtext2.guiText.text = string.Empty;}
		if (FBtext3.guiText.text == "--"){ FBtext3.guiText.text = string.Empty;}
		if (FBtext4.guiText.text == "--"){ FBtext4.guiText.text = string.Empty;}
		if (FBtext5.guiText.text == "--"){ FBtext5.guiText.text = string.Empty;}
	}

	/// <summary>
	/// Converts a zero-based selection to the one-based exercise number, e.g. setting 0 gives
	/// exercise 1.
	/// </summary>
	public void SetExercise(int setting){
		Uebung = setting + 1;
	}

	/// <summary>
	/// Only reacts while the current exercise is 1 to 3. The abort texts follow the twelve exercise
	/// summaries, so art 3 reads entry 14. The panel is activated, the yes/no objects are hidden
	/// and all row captions are cleared, leaving only the message.
	/// </summary>
	public void Abbruch(int art){
		if (InformationHolder.GetUebung() <= 3) {
			switch (lg) {
			case 0:
				Textfeld.guiText.text = TextSet [art + 11];
				break;
			case 1:
				Textfeld.guiText.text = TextSet_en [art + 11];
				break;
			case 2:
				Textfeld.guiText.text = TextSet_fr [art + 11];
				break;
			case 3:
				Textfeld.guiText.text = TextSet_ru [art + 11];
				break;
			default:
				break;
			}
			FeedbackSystem.SetActiveRecursively (true);
			Ja_Nein_Objekte.SetActiveRecursively (false);
			FBtext1.guiText.text = string.Empty;
			FBtext2.guiText.text = string.Empty;
			FBtext3.guiText.text = string.Empty;
			FBtext4.guiText.text = string.Empty;
			FBtext5.guiText.text = string.Empty;
		}
	}

	/// <summary>
	/// Stores the language index used by every text lookup; it takes effect at the next ShowItems
	/// or Abbruch.
	/// </summary>
	public void Language(int lg_in){
		lg = lg_in;
	}
}
