/*
 * Turns an exercise number into a full scene setup. ScenarioSetting fills one block of private
 * flags and amounts for each of scenarios 1 to 6, and SettingsToTargets then pushes them out to
 * the title, background, props, switches, tanks, tachometer and pipes. Most targets are reached by
 * name through GameObject.Find, SendMessage or BroadcastMessage, so the scene must contain objects
 * with exactly these names. Both SetExercise and Language run the whole sequence, so a language
 * change also resets the tank contents and switch poses.
 */
using UnityEngine;

public class Scenario_Settings : MonoBehaviour {

	// 1 : Füllen
	// 2 : Reinigen (von Standard)
	// 3 : Pflanzenschutzmittel anpassen
	// 4 : (Applikation vorbereiten Übung 1)
	// 5 : (Applikation vorbereiten Übung 2)
	// 6 : NEW: EINSPÜLSCHLEUSE
	public int scenario = 1;

	//Language
	public int _Language = 0;

	//Titeltextur: texture;
	public GameObject titel;
	/// <summary>
	/// Holds six titles per language, stored one language after another; see the index in
	/// SettingsToTargets.
	/// </summary>
	public Texture2D[] titel_tex;

	//Partikel Konzentrat: true or false;
	public GameObject partikel_Konzentrat;

	//Traktoranzeige Cover: true or false;
	public GameObject traktoranzeige_cover_obj;
	/// <summary>
	/// Passed unchanged to Background.SetBackground; scenario 1 uses 1 and the others use 0.
	/// </summary>
	private int background;
	private bool traktoranzeige_cover = false;

	//Kannister: true or false;
	private bool kannister = false;
	public GameObject kannister_obj;

	//Pflanze_00: true or false;
	private bool pflanze =false;
	public GameObject pflanze_obj;

	//Indikatorpapier_01: true or false;
	private bool indikator=false;
	public GameObject indikator_obj;

	//Pflanze_00: true or false;
	private bool pflanze_3 =false;
	public GameObject pflanze_obj_3;
	
	//Indikatorpapier_01: true or false;
	private bool indikator_3=false;
	public GameObject indikator_obj_3;

	//Wasserzulauf: Standard oder von Saugperspektive
	private int wasserzulauf=0;

	//Duesen: Standard (Grün) oder Test (Rot)
	private bool duesenwechsel = false;
	/// <summary>
	/// Target application rate, sent to the tachometer through Preset_L_ha; it is 0 in scenario 1.
	/// </summary>
	private float SollMenge_l_pro_ha;

	// Schalter
	public GameObject schalter_obj;
	


	//Schalter_00; (hand) nein!
	private bool schalter_generell = false;

	//Schalter_01; (Druckwasserhahn)
	private bool schalter_druckwasser = false;
	/// <summary>
	/// The preset ints are poses handed to each Drehschalter's SetSchalterID. The matching bools
	/// only enable or disable clicking on that switch.
	/// </summary>
	private int schalter_druckwasser_preset = 0;
	
	//Schalter_02; (Saugseite)
	private bool schalter_saugseite = false;
	private int schalter_saugseite_preset = 0;

	//Schalter_03; (Druckseite)
	private bool schalter_druckseite = false;
	private int schalter_druckseite_preset = 0;

	//Schalter_03_Trigger_2
	private bool Schalter_03_Trigger_2_active = false;

	//einspuelschleuse
	private bool einspuelschleuse = false;

	//Ruehrung
	private bool ruehrung = false;

	//Brüheinhalt
	private float brueheMenge = 0F;
	/// <summary>
	/// This is the same 0.0075 that Rohr_Simulation.CheckPresets gives to pipes in Bruehe
	/// exercises, so the tank and the pipes start with matching concentration.
	/// </summary>
	private float brueheKonzentration=0;
	private float Frischwasser = 0f;

	public GameObject Rohre;
	public GameObject Back;

	/// <summary>
	/// Exercises arrive zero-based while scenarios are one-based, so exercise 0 runs scenario 1.
	/// </summary>
	public void SetExercise (int get_exercise) {
		scenario = get_exercise + 1;
		ScenarioSetting ();
	}

	public void ScenarioSetting () {
		// Each case assigns every field, so nothing carries over from the previous scenario. A
		// value outside 1 to 6 changes no field here, but the old values are still pushed out
		// again.
		switch (scenario) {
		case 1:
			
			background = 1;
			traktoranzeige_cover = true;
			kannister = true;
			pflanze = false;
			indikator = false;
			pflanze_3 = false;
			indikator_3 = false;
			wasserzulauf = 1;
			duesenwechsel = false;
			SollMenge_l_pro_ha = 0f;
			schalter_generell = false;
			schalter_druckwasser = true;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = true;
			schalter_saugseite_preset = 1;
			schalter_druckseite = true;
			schalter_druckseite_preset = 2;
			Schalter_03_Trigger_2_active = true;
			einspuelschleuse = true;
			ruehrung = false;
			brueheMenge = 0;
			brueheKonzentration = 0;
			Frischwasser = 0.87f;
			
			break;
		// Scenarios 2 and 3 differ only in which plant and indicator pair is shown and in the
		// target rate (176 versus 202).
		case 2:
			
			background = 0;
			traktoranzeige_cover = false;
			kannister = false;
			pflanze = true;
			indikator = true;
			pflanze_3 = false;
			indikator_3 = false;
			wasserzulauf = 0;
			duesenwechsel = true;
			SollMenge_l_pro_ha = 176F;
			schalter_generell = false;
			schalter_druckwasser = false;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = false;
			schalter_saugseite_preset = 2;
			schalter_druckseite = false;
			schalter_druckseite_preset = 1;
			Schalter_03_Trigger_2_active = false;
			einspuelschleuse = false;
			ruehrung = true;
			brueheMenge = 1580;
			brueheKonzentration = 0.0075f;
			Frischwasser = 0.13f;
			
			break;
		case 3:
			background = 0;
			traktoranzeige_cover = false;
			kannister = false;
			pflanze = false;
			indikator = false;
			pflanze_3 = true;
			indikator_3 = true;
			wasserzulauf = 0;
			duesenwechsel = true;
			SollMenge_l_pro_ha = 202F;
			schalter_generell = false;
			schalter_druckwasser = false;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = false;
			schalter_saugseite_preset = 2;
			schalter_druckseite = false;
			schalter_druckseite_preset = 1;
			Schalter_03_Trigger_2_active = false;
			einspuelschleuse = false;
			ruehrung = true;
			brueheMenge = 1580;
			brueheKonzentration = 0.0075f;
			Frischwasser = 0.13f;
			
			break;
			case 4:
			background = 0;
			traktoranzeige_cover = false;
			kannister = false;
			pflanze = true;
			indikator = false;
			pflanze_3 = false;
			indikator_3 = false;
			wasserzulauf = 0;
			duesenwechsel = true;
			SollMenge_l_pro_ha = 202F;
			schalter_generell = false;
			schalter_druckwasser = false;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = true;
			schalter_saugseite_preset = 2;
			schalter_druckseite = true;
			schalter_druckseite_preset = 1;
			Schalter_03_Trigger_2_active = false;
			einspuelschleuse = false;
			ruehrung = true;
			brueheMenge = 50;
			brueheKonzentration = 0.0075f;
			Frischwasser = 0.13f;
			
			break;


			// Scenario 5 sets exactly the same values as scenario 4. The two differ only through
			// the scenario number passed to the title, the tachometer and the pipes.
			case 5:
			background = 0;
			traktoranzeige_cover = false;
			kannister = false;
			pflanze = true;
			indikator = false;
			pflanze_3 = false;
			indikator_3 = false;
			wasserzulauf = 0;
			duesenwechsel = true;
			SollMenge_l_pro_ha = 202F;
			schalter_generell = false;
			schalter_druckwasser = false;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = true;
			schalter_saugseite_preset = 2;
			schalter_druckseite = true;
			schalter_druckseite_preset = 1;
			Schalter_03_Trigger_2_active = false;
			einspuelschleuse = false;
			ruehrung = true;
			brueheMenge = 50;
			brueheKonzentration = 0.0075f;
			Frischwasser = 0.13f;
			
			break;
		case 6:
			background = 0;
			traktoranzeige_cover = false;
			kannister = true;
			pflanze = true;
			indikator = true;
			pflanze_3 = false;
			indikator_3 = false;
			wasserzulauf = 1;
			duesenwechsel = true;
			SollMenge_l_pro_ha = 202F;
			schalter_generell = true;
			schalter_druckwasser = true;
			schalter_druckwasser_preset = 1;
			schalter_saugseite = true;
			schalter_saugseite_preset = 1;
			schalter_druckseite = true;
			schalter_druckseite_preset = 0;
			Schalter_03_Trigger_2_active = true;
			einspuelschleuse = true;
			ruehrung = true;
			brueheMenge = 0;
			brueheKonzentration = 0;
			Frischwasser = 0.87f;
			break;
		default:
			break;
		}
		SettingsToTargets ();
	}

	void SettingsToTargets () {
		// The index is (scenario-1)+_Language*6, so scenario 3 in language 1 picks entry 8.
		titel.guiTexture.texture = titel_tex [(scenario-1) + (_Language * 6)];

		((Background)Back.GetComponent ("Background")).SetBackground (background);

		traktoranzeige_cover_obj.SetActiveRecursively (traktoranzeige_cover);

		kannister_obj.SetActiveRecursively (kannister);
		// The concentrate particles are switched off at every scenario start, whatever the
		// scenario.
		partikel_Konzentrat.SetActiveRecursively (false);
		pflanze_obj.SetActiveRecursively (pflanze);
		indikator_obj.SetActiveRecursively(indikator);	
		pflanze_obj_3.SetActiveRecursively (pflanze_3);
		indikator_obj_3.SetActiveRecursively(indikator_3);

		// GameObject.Find returns null when no active object has that name, and the call that
		// follows then throws. These names must therefore exist and be active.
		GameObject.Find ("Wasserzulauf_01").SendMessage ("Preset",wasserzulauf);
		GameObject.Find ("Wasserzulauf_02").SendMessage ("Preset",wasserzulauf);

		GameObject.Find ("Spritzduesen").BroadcastMessage ("DuesenPreset",duesenwechsel);

		GameObject.Find ("Tacho").SendMessage ("Preset_L_ha",SollMenge_l_pro_ha);

		GameObject.Find ("Tacho").SendMessage ("SetUebung",scenario);


		// Order matters here because names are matched by substring. The general "Schalter"
		// broadcast first sets every switch whose name contains that word, and each later, more
		// specific broadcast overrides its own group. "Schalter_03" also matches
		// "Schalter_03_Trigger_2", which is why the trigger's own broadcast comes after it.
		if (schalter_generell) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter");
		}

		((Drehschalter)GameObject.Find ("Schalter_01").GetComponent ("Drehschalter")).SetSchalterID(schalter_druckwasser_preset);
		if (schalter_druckwasser) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter_01");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter_01");
		}

		((Drehschalter)GameObject.Find ("Schalter_02").GetComponent ("Drehschalter")).SetSchalterID(schalter_saugseite_preset);
		if (schalter_saugseite) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter_02");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter_02");
		}

		((Drehschalter)GameObject.Find ("Schalter_03").GetComponent ("Drehschalter")).SetSchalterID(schalter_druckseite_preset);
		if (schalter_druckseite) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter_03");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter_03");
		}

		if (Schalter_03_Trigger_2_active) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter_03_Trigger_2");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter_03_Trigger_2");
		}

		if (einspuelschleuse) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "einspuelschleuse");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "einspuelschleuse");
		}
		if (ruehrung) {
			schalter_obj.BroadcastMessage ("Drehschalter_SetActive", "Schalter_F");
		} else {
			schalter_obj.BroadcastMessage ("Drehschalter_SetInactive", "Schalter_F");
		}

		((Bruehe_Tank)GameObject.Find ("Bruehe").GetComponent ("Bruehe_Tank")).SetPresetFuellung (brueheMenge, brueheKonzentration);
		((Frischwasser_Tank)GameObject.Find ("Frischwasser").GetComponent ("Frischwasser_Tank")).SetPresetFW (Frischwasser);

		// Every child of Rohre that has a CheckPresets method receives the scenario number and
		// matches it against its own exercise lists.
		Rohre.BroadcastMessage ("CheckPresets", scenario);
	}

	/// <summary>
	/// Re-applies the whole current scenario so the title texture switches to the new language.
	/// This also resets everything else SettingsToTargets touches.
	/// </summary>
	public void Language (int lg) {
		_Language = lg;
		ScenarioSetting ();
	}


}
