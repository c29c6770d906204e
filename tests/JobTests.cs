/*
 * Each test builds a scene and then drives it with text commands ("click", "wait", "hover",
 * "leave", "key") through Game.Do, either directly through Scenes.Register and Host.LoadLevel or
 * through Game's Fresh and Play. It then asserts on texture and text names, activity, colours and
 * script state. Expected names take the form object.field[index] or field[index], so an assertion
 * fixes which list entry a script chose; for example, after Sprache_fr the language index is 2.
 * The tests run one after another because parallelisation is disabled for the assembly, and they
 * share static state such as InformationHolder and Screen, which Fresh sets back only through
 * InformationHolder's setters.
 */
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// One test for each job the code offers, played through the example's scenes.
/// </summary>
public class JobTests {

	[Fact]
	public void StartSceneCyclesLoadingImagesAndLoadsSceneOne () {
		Scenes.Register();
		Host.LoadLevel(0);
		Starting starting = Get<Starting>("Starting");
		GUITexture loading = Get<GUITexture>("Loading");
		// While Starting is disabled, only the loading images change. After the first 0.02 s wait
		// Loading shows image1, and each 0.5 s wait then moves it one step through image2, image3,
		// image4 and back to image1, a cycle of four.
		starting.enabled = false;
		Do("wait 0.02");
		Assert.Equal("image1", loading.texture.name);
		foreach (string image in new[] { "image2", "image3", "image4", "image1" }) {
			Do("wait 0.5");
			Assert.Equal(image, loading.texture.name);
		}
		// Once Starting runs again, a 0.02 s wait is enough for level 1 to be loaded and the
		// window to be 694 wide. GameObject.Find only returns active objects, so finding Szenario
		// also shows it is active.
		starting.enabled = true;
		Do("wait 0.02");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(694, Screen.width);
		Assert.NotNull(GameObject.Find("Szenario"));
	}

	[Fact]
	public void LanguageClickSetsEveryTextAndHighlight () {
		Fresh();
		Do("click Sprache_fr");
		Assert.Equal(2, InformationHolder.GetLanguage());
		Assert.Equal("Sprache_fr.image2", Texture("Sprache_fr"));
		Assert.Equal("Sprache_de.image1", Texture("Sprache_de"));
		Assert.Equal("Weiter.texture1_list[2]", Texture("Weiter"));
		Assert.Equal("TextSet_fr[0]", Text("Uebung_Text"));
		Assert.Equal("titel_tex[12]", Texture("Titel"));
		// The speed display joins the current speed, 0.0, to the unit text of the language, and
		// the nozzle display puts the label above the nozzle number 04.
		Assert.Equal("0.0 Text_kmh[2]", Text("Tacho_Speed"));
		Assert.Equal("Text_Lg[2]:\n04", Text("Tacho_Duese"));
		Assert.Equal("Auswertung_Button.Toggle[6]", Texture("Auswertung_Button"));
		Assert.Equal("Pumpe_Label.TextureList[2]", Texture("Pumpe_Label"));
		Assert.Equal(2, Get<Auswertung>("Feedback").lg);
		Assert.Equal("Vergleichsrohr.Text_Lg[2]", Text("Vergleichsrohr_Text"));
		Do("click Weiter");
		Assert.False(Get("Vergleichsrohr").activeInHierarchy);
	}

	[Fact]
	public void ExerciseClickShowsItsTextAndAppliesItsScenario () {
		Fresh();
		Do("click Sprache_en", "click Weiter", "click Uebung_3");
		Assert.Equal(3, InformationHolder.GetUebung());
		Assert.Equal("Uebung_3.image2", Texture("Uebung_3"));
		Assert.Equal("Uebung_1.image1", Texture("Uebung_1"));
		Assert.Equal("TextSet_en[2]", Text("Uebung_Text"));
		Assert.Equal("titel_tex[8]", Texture("Titel"));
		Assert.True(Get("Indikator_3").activeInHierarchy);
		Assert.False(Get("Kannister").activeInHierarchy);
		Assert.Equal(3, Get<Auswertung>("Feedback").Uebung);
	}

	[Fact]
	public void MenuButtonsChangeTextureAndHideTheirPage () {
		Fresh();
		// English gives index 1. Hovering shows texture2_list, a mouse press texture3_list, and
		// leaving goes back to texture1_list.
		Do("click Sprache_en", "hover Weiter");
		Assert.Equal("Weiter.texture2_list[1]", Texture("Weiter"));
		// Host.Mouse sends only OnMouseDown, so the pressed texture can be checked before any
		// release.
		Host.Mouse(Get("Weiter"), "OnMouseDown");
		Assert.Equal("Weiter.texture3_list[1]", Texture("Weiter"));
		Do("leave Weiter");
		Assert.Equal("Weiter.texture1_list[1]", Texture("Weiter"));
		Do("click Weiter");
		Assert.False(Get("Sprache").activeInHierarchy);
		Do("click Uebung_2", "click Start");
		Assert.False(Get("Uebungen").activeInHierarchy);
		// After Start for exercise 2, Bruehe already holds that exercise's preset of about 1581.
		Assert.InRange(Get<Bruehe_Tank>("Bruehe").GetTankFuellung(), 1580f, 1582f);
		Do("click OK");
		Assert.False(Get("Aufgabe").activeInHierarchy);
		Assert.Equal("TextSet_en[7]", Text("Uebung_Text"));
	}

	[Fact]
	public void ScenarioPresetsObjectsTanksPipesAndDisplays () {
		Play("en", 2);
		Assert.False(Get("Kannister").activeInHierarchy);
		Assert.False(Get("Tacho_Abdeckung").activeInHierarchy);
		Assert.True(Get("Pflanze_2").activeInHierarchy && Get("Indikator_2").activeInHierarchy);
		Assert.False(Get("Indikator_3").activeInHierarchy);
		Assert.InRange(Get<Bruehe_Tank>("Bruehe").GetKonzentration(), 0.00749f, 0.0075f);
		Assert.Equal(0.13f, Get<Frischwasser_Tank>("Frischwasser").GetFWMenge());
		Assert.InRange(Get<Rohr_Simulation>("Rohr_23").GetConcentration(), 0.00749f, 0.0075f);
		Assert.Equal(Get<Rohre_Settings>("Rohre").Rohre_Wasser, Get<Renderer>("Rohr_21").materials[1].color);
		Assert.False(Get<Toggle_Schalter>("Wasserzulauf_01").Activated);
		Assert.True(Get<Collider>("Duesenwahl_03").enabled);
		Assert.Equal("Maps[0]", MainTexture("Hintergrund"));
		Assert.Equal("titel_tex[7]", Texture("Titel"));
		Assert.Equal("(176)", Text("Tacho_L_ha_soll"));
	}

	[Fact]
	public void HydrantFillsFreshWaterTankThroughSchalter01 () {
		Play("en", 1);
		Assert.Equal(Get<Rohre_Settings>("Rohre").Rohre_leer, Get<Renderer>("Rohr_44").materials[1].color);
		Do("click Schalter_01_Trigger_0", "wait 2");
		Assert.Equal(0, Get<Drehschalter>("Schalter_01").GetPose());
		Assert.True(Get<Rohr_Simulation>("Rohr_11").GetUnderPressure());
		Assert.False(Get<Rohr_Simulation>("Rohr_12").GetUnderPressure());
		Assert.Equal(Get<Rohre_Settings>("Rohre").Rohre_Wasser, Get<Renderer>("Rohr_11").materials[1].color);
		Assert.InRange(Get<Frischwasser_Tank>("Frischwasser").GetFWMenge(), 0.76f, 0.78f);
		Assert.InRange(Get("Frischwasser_Zeiger").transform.localEulerAngles.z, 30f, 34f);
		// Closing Wasserzulauf_01 takes the pressure off Rohr_11. The amount staying in the same
		// range after another second shows that the filling has stopped.
		Do("click Wasserzulauf_01", "wait 1");
		Assert.False(Get<Rohr_Simulation>("Rohr_11").GetUnderPressure());
		Assert.InRange(Get<Frischwasser_Tank>("Frischwasser").GetFWMenge(), 0.76f, 0.78f);
	}

	[Fact]
	public void SprayTankFillsFromPipesAndPumpCirculationKeepsIt () {
		// With exercise 1's starting switch poses, Bruehe rises by about 100 in 2 s, about 50 per
		// second. After Schalter_01 goes to 2, Schalter_02 and Schalter_03 go to 0 and the pump is
		// switched on, the rise is only about 10 in 2 s, and the pump's y angle has moved.
		Play("en", 1);
		Bruehe_Tank bruehe = Get<Bruehe_Tank>("Bruehe");
		float before = bruehe.GetTankFuellung();
		Do("wait 2");
		Assert.InRange(bruehe.GetTankFuellung() - before, 99f, 101f);
		Assert.True(Get<ParticleSystem>("Bruehe_Partikel").enableEmission);
		Do("click Schalter_01_Trigger_2", "click Schalter_02_Trigger_0", "click Schalter_03_Trigger_0", "click Pumpenschalter");
		before = bruehe.GetTankFuellung();
		Do("wait 2");
		Assert.InRange(bruehe.GetTankFuellung() - before, 9f, 11f);
		Assert.NotEqual(0f, Get("Pumpe").transform.localEulerAngles.y);

		// In exercise 2, running the pump for 5 s pressurises Rohr_42. The fill and concentration
		// stay at their preset values, so this circulation neither adds to nor dilutes the tank.
		Play("en", 2);
		bruehe = Get<Bruehe_Tank>("Bruehe");
		Do("click Pumpenschalter", "wait 5");
		Assert.True(Get<Rohr_Simulation>("Rohr_42").GetUnderPressure());
		Assert.InRange(bruehe.GetTankFuellung(), 1580f, 1582f);
		Assert.InRange(bruehe.GetKonzentration(), 0.00749f, 0.0075f);

		// Schalter_02 turned away from the fresh-water outlet stops its flow
		Play("en", 4);
		// Forcing deliverLiquid on Rohr_42 makes it supply liquid regardless of exercise 4's
		// preset. This lets liquid reach Rohr_21 with Schalter_02 at pose 1, and turning
		// Schalter_02 to 0 stops it.
		Get<Rohr_Simulation>("Rohr_42").deliverLiquid = true;
		Do("click Schalter_02_Trigger_1", "click Pumpenschalter", "wait 1");
		Assert.True(Get<Rohr_Simulation>("Rohr_21").GetfloatingLiquid());
		Do("click Schalter_02_Trigger_0");
		Assert.False(Get<Rohr_Simulation>("Rohr_21").GetfloatingLiquid());
	}

	[Fact]
	public void CanisterFillsHopperAndInjectorMovesConcentrateToTank () {
		// Ten seconds at Schalter_01 pose 1 and 17 s with the canister clicked leave 12 of
		// concentrate at concentration 1 in Einspuelschleuse_Inhalt. The canister is then inactive
		// and its particles are hidden.
		Play("en", 1);
		Do("click Schalter_01_Trigger_1", "wait 10", "click Schalter_01_Trigger_2", "click Kannister_Koerper", "wait 17");
		Einspuehlschleuse schleuse = Get<Einspuehlschleuse>("Einspuelschleuse_Inhalt");
		Assert.InRange(schleuse.V_Schleuse, 11.9f, 12.1f);
		Assert.Equal(1f, schleuse.Konzentration);
		Assert.False(Get<Kannister>("Kannister_Koerper").Active);
		Assert.False(Get("Kannister_Partikel").activeInHierarchy);
		// Opening Durchfluss_einspuelschleuse for 1 s and closing it stops the Bruehe particles
		// within 0.1 s. Reopening it for 7 s empties the hopper and moves about 12 of pure
		// concentrate into Bruehe. Rinsing for 2 s then puts about 2 of liquid at concentration 0
		// back in the hopper, about 1 per second.
		Do("click Schalter_02_Trigger_0", "click Schalter_03_Trigger_2", "click Pumpenschalter", "click Durchfluss_einspuelschleuse_2", "wait 1",
			"click Durchfluss_einspuelschleuse_0", "wait 0.1");
		Assert.False(Get<ParticleSystem>("Bruehe_Partikel").enableEmission);
		Do("click Durchfluss_einspuelschleuse_2", "wait 7");
		Assert.Equal(0f, schleuse.V_Schleuse);
		Assert.InRange(Get<Bruehe_Tank>("Bruehe").Reines_Konzentrat, 11.8f, 12.1f);
		Do("click Durchfluss_einspuelschleuse_0", "click Spuelung_einspuelschleuse", "wait 2");
		Assert.InRange(schleuse.V_Schleuse, 1.9f, 2.1f);
		Assert.Equal(0f, schleuse.Konzentration);
	}

	[Fact]
	public void GearAndThrottleSetTachoTextureRpmSpeedAndNeedle () {
		Play("en", 2);
		// A lone OnMouseDown on Gang_hoch shows Darsteller[2] on the gear display. After a full
		// click up and one down, gear 1 shows Darsteller[1], and the tacho shows Tacho[9].
		Host.Mouse(Get("Gang_hoch"), "OnMouseDown");
		Assert.Equal("Gangschaltung.Darsteller[2]", MainTexture("Gangschaltung"));
		Do("click Gang_hoch", "click Gang_runter");
		Tachometer tacho = Get<Tachometer>("Tacho");
		Assert.Equal("Gangschaltung.Darsteller[1]", MainTexture("Gangschaltung"));
		Assert.Equal(1, tacho.Gang);
		Assert.Equal("Tacho[9]", MainTexture("Tacho"));
		// One Gas_plus step and 6 s of waiting settle the engine at 1500 rpm and 2.0 km/h, with
		// the needle at 86 to 89 degrees.
		Do("click Gas_plus", "wait 6");
		Assert.Equal("Gas.Darsteller[2]", MainTexture("Gas"));
		Assert.Equal(1500f, tacho.DZ);
		Assert.Equal("2.0 Text_kmh[1]", Text("Tacho_Speed"));
		Assert.InRange(Get("Tachonadel").transform.localEulerAngles.y, 86f, 89f);
	}

	[Fact]
	public void BoomSpraysInGearAtTheChosenNozzlesPressure () {
		// With only the pump on and nozzle 04 chosen, clicking Spritzgestaenge does not switch it
		// on. Three gears up, one Gas_plus step and a second click do switch it on.
		Play("en", 2);
		Bruehe_Tank bruehe = Get<Bruehe_Tank>("Bruehe");
		float konzentration = bruehe.GetKonzentration();
		Do("click Pumpenschalter", "click Duesenwahl_04", "click Spritzgestaenge");
		Assert.False(Get<Spritzgestaenge_Schalten>("Spritzgestaenge").GetActivated());
		Do("click Gang_hoch", "click Gang_hoch", "click Gang_hoch", "click Gas_plus", "click Spritzgestaenge", "wait 8");
		Assert.Equal("Text_Lg[1]:\n04", Text("Tacho_Duese"));
		// After 8 s the pressure reads 3.0 bar and the rate about 176 L/ha, matching the target
		// shown for this exercise. The nozzle particles take Rohr_40's colour, Rohr_42 is
		// unpressurised, and Bruehe falls from about 1581 to 1535 to 1550 while its concentration
		// is unchanged.
		Assert.Equal("3.0 Text_bar[1]", Text("Tacho_Druck"));
		// The rate text is "number unit". The number is parsed with the invariant culture so that
		// its decimal point reads the same under any current culture.
		Assert.InRange(float.Parse(Text("Tacho_L_ha").Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture), 174f, 178f);
		Assert.True(Get("Duese_1_Partikel").activeInHierarchy);
		Assert.Equal(Get<Renderer>("Rohr_40").materials[1].color, Get<ParticleSystem>("Duese_1_Partikel").startColor);
		Assert.False(Get<Rohr_Simulation>("Rohr_42").GetUnderPressure());
		Assert.True(Get<Spritzgestaenge_Liquid>("Spritzgestaenge_Liquid").GestaengeRichtung);
		Assert.True(Get("spritzbild_2_oben_OK").activeInHierarchy && Get("spritzbild_2_unten_OK").activeInHierarchy);
		Assert.InRange(bruehe.GetTankFuellung(), 1535f, 1550f);
		Assert.Equal(konzentration, bruehe.GetKonzentration());
	}

	[Fact]
	public void AgitationSplitsReturnAndRemembersAWrongPose () {
		// In exercise 5, Schalter_F at pose 1 sets Fuellmenge to 1 on Rohr_43 and 4 on Rohr_42,
		// and the tacho's RuehrungID to 1. With the pump running, Rohr_43 is pressurised and the
		// check holds.
		Play("en", 5);
		Do("click Schalter_F_Trigger_1");
		Assert.Equal(1f, Get<Bruehe_Tank_Fuellen>("Rohr_43").Fuellmenge);
		Assert.Equal(4f, Get<Bruehe_Tank_Fuellen>("Rohr_42").Fuellmenge);
		Assert.Equal(1, Get<Tachometer>("Tacho").RuehrungID);
		Ruehrung ruehrung = Get<Ruehrung>("Schalter_F");
		Do("click Pumpenschalter", "wait 1");
		Assert.True(Get<Rohr_Simulation>("Rohr_43").GetUnderPressure());
		Assert.True(ruehrung.GetRuehrungCheck());
		// One second at pose 2 and a return to pose 1 leave the check false, so a wrong pose, once
		// held, stays remembered.
		Do("click Schalter_F_Trigger_2", "wait 1", "click Schalter_F_Trigger_1", "wait 1");
		Assert.False(ruehrung.GetRuehrungCheck());
	}

	[Fact]
	public void EvaluationButtonShowsFeedbackPanelInTheLanguage () {
		// In Russian, exercise 6, clicking Auswertung_Button shows Toggle[9]. It opens Ende and
		// FeedbackSystem without Ja_Nein, and fills Textfeld and FBtext1 with entries 10 and 23.
		Play("ru", 6);
		Do("click Auswertung_Button");
		Assert.Equal("Auswertung_Button.Toggle[9]", Texture("Auswertung_Button"));
		Assert.True(Get("Ende").activeInHierarchy && Get("FeedbackSystem").activeInHierarchy);
		Assert.False(Get("Ja_Nein").activeInHierarchy);
		Assert.Equal("TextSet_ru[10]", Text("Textfeld"));
		Assert.Equal("FBstring1[23]", Text("FBtext1"));
	}

	[Fact]
	public void OverpressureShowsAbortText () {
		// Seven gears up, three Gas_plus steps and 8 s of spraying open FeedbackSystem without any
		// evaluation click. Textfeld then shows entry 15 and FBtext1 stays empty.
		Play("en", 2);
		Do("click Pumpenschalter");
		for (int i = 0; i < 7; i++) Do("click Gang_hoch");
		Do("click Gas_plus", "click Gas_plus", "click Gas_plus", "click Spritzgestaenge", "wait 8");
		Assert.True(Get("FeedbackSystem").activeInHierarchy);
		Assert.False(Get("Ja_Nein").activeInHierarchy);
		Assert.Equal("TextSet_en[15]", Text("Textfeld"));
		Assert.Equal("", Text("FBtext1"));
	}

	[Fact]
	public void HelpShowsComparisonPipeThatTurnsRightWhenDiluted () {
		// Help for exercise 4 shows Hilfe_4's Tex[1] and the comparison pipe in Vergleichsfarbe.
		// Choosing Uebung_5 hides the pipe and clears the help flag, so help is chosen again
		// before Start.
		Fresh();
		Do("click Sprache_en", "click Weiter", "click Uebung_4", "click Hilfe_4");
		Assert.Equal("Hilfe_4.Tex[1]", Texture("Hilfe_4"));
		Assert.True(Get("Vergleichsrohr").activeInHierarchy);
		Assert.Equal(Get<Hilfe_Option>("Hilfe_4").Vergleichsfarbe, Get<Hilfe_Option>("Hilfe_4").Vergleichsrohr_Mat.color);
		Do("click Uebung_5");
		Assert.False(Get("Vergleichsrohr").activeInHierarchy || InformationHolder.GetHelpFlag());
		Do("click Uebung_4", "click Hilfe_4");
		Do("click Start", "click OK", "click Pumpenschalter", "click Gang_hoch");
		// The comparison pipe starts with mats[0]. Three rounds of 10 s filling at Schalter_02
		// pose 1 followed by 12 s of spraying at pose 2 switch it to mats[1]. The evaluation then
		// answers Yes in the right colour for FB1 and FB2, with Textfeld entry 6.
		Assert.Equal("Vergleichsrohr.mats[0]", Get<Renderer>("Vergleichsrohr").material.name);
		for (int round = 0; round < 3; round++)
			Do("click Schalter_02_Trigger_1", "wait 10", "click Schalter_02_Trigger_2", "click Spritzgestaenge", "wait 12", "click Spritzgestaenge");
		Assert.Equal("Vergleichsrohr.mats[1]", Get<Renderer>("Vergleichsrohr").material.name);
		Do("click Auswertung_Button");
		Assert.Equal("Yes+", Answer("FB1"));
		Assert.Equal("Yes+", Answer("FB2"));
		Assert.Equal("TextSet_en[6]", Text("Textfeld"));
	}

	[Fact]
	public void RestartKeepsExerciseLanguageAndHelpNewExerciseOnlyLanguage () {
		Fresh();
		// Wiederholen keeps exercise 4, French, the help flag, the target dilution of 0.001 and
		// the comparison colour. It skips both menu pages, shows the pipe, refills Bruehe to about
		// 51 and shows title entry 15.
		Do("click Sprache_fr", "click Weiter", "click Uebung_4", "click Hilfe_4", "click Start", "click OK", "click Auswertung_Button", "click Wiederholen", "wait 1");
		Assert.Equal(4, InformationHolder.GetUebung());
		Assert.Equal(2, InformationHolder.GetLanguage());
		Assert.True(InformationHolder.GetHelpFlag());
		Assert.Equal(0.001f, InformationHolder.GetZielverduennung());
		Assert.Equal(Get<Hilfe_Option>("Hilfe_4").Vergleichsfarbe, InformationHolder.GetVergleichsfarbe());
		Assert.False(Get("Sprache").activeInHierarchy || Get("Uebungen").activeInHierarchy);
		Assert.True(Get("Vergleichsrohr").activeInHierarchy);
		Assert.InRange(Get<Bruehe_Tank>("Bruehe").GetTankFuellung(), 50f, 53f);
		Assert.Equal("titel_tex[15]", Texture("Titel"));

		// Neue_Uebung sets the exercise back to 1 and clears help, but keeps French. It opens the
		// exercise page, whose Start button shows the French entry 2, and hides the pipe.
		Do("click Auswertung_Button", "click Neue_Uebung", "wait 1");
		Assert.Equal(1, InformationHolder.GetUebung());
		Assert.Equal(2, InformationHolder.GetLanguage());
		Assert.False(InformationHolder.GetHelpFlag());
		Assert.False(Get("Sprache").activeInHierarchy);
		Assert.True(Get("Uebungen").activeInHierarchy);
		Assert.Equal("Start.texture1_list[2]", Texture("Start"));
		Assert.False(Get("Vergleichsrohr").activeInHierarchy);
	}

	[Fact]
	public void InfoPanelOpensInTheLanguageAndCloses () {
		// In Russian, Info_Oeffnen shows Info_Hintergrund with TextureList[3], and Info_Schliessen
		// hides it again.
		Fresh();
		Do("click Sprache_ru", "click Info_Oeffnen");
		Assert.True(Get("Info_Hintergrund").activeInHierarchy);
		Assert.Equal("Info.TextureList[3]", Texture("Info"));
		Do("click Info_Schliessen");
		Assert.False(Get("Info_Hintergrund").activeInHierarchy);
	}

	[Fact]
	public void F11AndVollbildSwitchFullScreen () {
		// Level 1 leaves the window at 694 by 463. Vollbild shows Toggle[1] on hover. F11 goes
		// full screen at the desktop width with Toggle[4], and clicking Vollbild returns to 694
		// wide with Toggle[0].
		Fresh();
		Assert.Equal(463, Screen.height);
		Do("hover Vollbild");
		Assert.Equal("Vollbild.Toggle[1]", Texture("Vollbild"));
		Do("key F11");
		Assert.True(Screen.fullScreen);
		Assert.Equal(Screen.currentResolution.width, Screen.width);
		Assert.Equal("Vollbild.Toggle[4]", Texture("Vollbild"));
		Do("click Vollbild");
		Assert.False(Screen.fullScreen);
		Assert.Equal(694, Screen.width);
		Assert.Equal("Vollbild.Toggle[0]", Texture("Vollbild"));
	}

	[Fact]
	public void SmallDisplaysFollowLanguageScreenAndExercise () {
		// In German, Pumpe_Label shows entry 0 and Traktor_Anzeige shows green "Hallo". Exercise 1
		// picks Maps[1] and Mats[0], and exercise 6 picks Maps[0] and Mats[1]. Its evaluation sets
		// Textfeld's font size to 5 and the frame's x scale to about 0.25.
		Fresh();
		Do("click Sprache_de", "click Weiter");
		Assert.Equal("Pumpe_Label.TextureList[0]", Texture("Pumpe_Label"));
		Assert.Equal("Hallo", Text("Traktor_Anzeige"));
		Assert.Equal(Color.green, Get<GUIText>("Traktor_Anzeige").material.color);
		Do("click Uebung_1");
		Assert.Equal("Maps[1]", MainTexture("Hintergrund"));
		Assert.Equal("Schalter_52.Mats[0]", Get<Renderer>("Schalter_52").material.name);
		Do("click Uebung_6");
		Assert.Equal("Maps[0]", MainTexture("Hintergrund"));
		Assert.Equal("Schalter_52.Mats[1]", Get<Renderer>("Schalter_52").material.name);
		Do("click Start", "click OK", "click Auswertung_Button");
		Assert.Equal(5, Get<GUIText>("Textfeld").fontSize);
		Assert.InRange(Get("Textfeld_Rahmen").transform.localScale.x, 0.250f, 0.251f);
	}

	[Fact]
	public void ShortMenuScriptsOfPartOneInALayoutOfTheirOwn () {
		// Level 2 is built in code: five buttons under Menu, each with a GUITexture. Lang_1 starts
		// clicked, so language 1 is selected before any click. All four of Confirm's texture lists
		// are one array, so Weiter's texture only follows the language, giving "en" at first and
		// "de" after Lang_0.
		Host.RegisterLevel(2, () => {
			GameObject menu = new GameObject("Menu");
			foreach (string name in new[] { "Lang_0", "Lang_1", "Ex_0", "Ex_1", "Weiter" }) {
				GameObject button = new GameObject(name);
				button.transform.parent = menu.transform;
				button.AddComponent<GUITexture>();
			}
			for (int i = 0; i < 2; i++) {
				Language_Select lang = Get("Lang_" + i).AddComponent<Language_Select>();
				lang.image1 = new Texture2D(1, 1) { name = "lang.image1" };
				lang.image2 = new Texture2D(1, 1) { name = "lang.image2" };
				lang.Frontend = lang.Spritzduesen = lang.Tacho = menu.transform;
				lang.button_no = i;
				lang.clicked = i == 1;
				Exercise_Select ex = Get("Ex_" + i).AddComponent<Exercise_Select>();
				ex.image1 = lang.image1;
				ex.image2 = lang.image2;
				ex.Frontend = menu.transform;
				ex.button_no = i;
			}
			Confirm weiter = Get("Weiter").AddComponent<Confirm>();
			weiter.texture1_list = new[] { new Texture2D(1, 1) { name = "de" }, new Texture2D(1, 1) { name = "en" } };
			weiter.texture2_list = weiter.texture3_list = weiter.texture4_list = weiter.texture1_list;
			weiter.Frontend = menu;
		});
		Host.LoadLevel(2);
		Do("wait 0.6");
		Assert.Equal("lang.image1", Texture("Lang_0"));
		Assert.Equal("en", Texture("Weiter"));
		// Clicking Lang_0 and Ex_1 moves both highlights to image2, switches the others back to
		// image1 and stores 1 as Confirm.buttonSelected. Weiter then hides Menu.
		Do("click Lang_0", "click Ex_1");
		Assert.Equal("lang.image2", Texture("Lang_0"));
		Assert.Equal("lang.image1", Texture("Lang_1"));
		Assert.Equal("de", Texture("Weiter"));
		Assert.Equal("lang.image2", Texture("Ex_1"));
		Assert.Equal("lang.image1", Texture("Ex_0"));
		Assert.Equal(1, Get<Confirm>("Weiter").buttonSelected);
		Do("click Weiter");
		Assert.False(Get("Menu").activeInHierarchy);
	}
}
