/*
 * Builds the objects of two levels in code and wires their script fields together; Register binds
 * index 0 to Start and index 1 to Feldspritze. Small helpers create named objects with the
 * components that make them visible, text-bearing or clickable, plus named materials, textures and
 * strings. Later wiring looks objects up by name through Find, so each object must be created
 * before it is looked up. The large builder goes section by section: pipes, switches, tanks,
 * canister, tractor, connections, then the GUI.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine's part: builds the two scenes that were not shipped, with the object names and wiring
/// the scripts look up. Texts and textures are placeholders named after field and index.
/// </summary>
public static class Scenes {

	/// <summary>
	/// LoadLevel calls these builders by index; an index with no builder cannot be loaded.
	/// </summary>
	public static void Register () {
		Host.RegisterLevel(0, Start);
		Host.RegisterLevel(1, Feldspritze);
	}

	// ===== Bausteine =====
	static GameObject Obj (string name, GameObject parent) {
		GameObject o = new GameObject(name);
		// A missing parent leaves the object at the root.
		if (parent) o.transform.parent = parent.transform;
		return o;
	}

	static Texture2D Tex (string name) {
		// Size is irrelevant here; only the name identifies the texture in printouts.
		return new Texture2D(1, 1) { name = name };
	}

	static Texture2D[] Texs (string field, int n) {
		// Names encode field and index, e.g. Texs("Tacho", 2) gives "Tacho[0]" and "Tacho[1]".
		return Enumerable.Range(0, n).Select(i => Tex(field + "[" + i + "]")).ToArray();
	}

	static string[] Strs (string field, int n) {
		return Enumerable.Range(0, n).Select(i => field + "[" + i + "]").ToArray();
	}

	static Material Mat (string name) {
		return new Material { name = name };
	}

	static Material[] Mats (string owner, int n) {
		// Materials are named owner plus index, so "Rohr_10" with two gives "Rohr_10[0]" and
		// "Rohr_10[1]".
		return Enumerable.Range(0, n).Select(i => Mat(owner + "[" + i + "]")).ToArray();
	}

	static GameObject Gui (string name, GameObject parent) {
		GameObject o = Obj(name, parent);
		// A GUITexture is enough for Host.Mouse to accept mouse messages, so GUI buttons need no
		// collider.
		o.AddComponent<GUITexture>();
		return o;
	}

	static GameObject Text (string name, GameObject parent) {
		GameObject o = Obj(name, parent);
		// A GUIText also makes the object mouse-reachable, and it is what the show command lists
		// with its color.
		o.AddComponent<GUIText>();
		return o;
	}

	static GameObject Shape (string name, GameObject parent, int materials) {
		GameObject o = Obj(name, parent);
		// No collider is added, so a plain shape rejects clicks unless a collider is added later.
		o.AddComponent<Renderer>().materials = Mats(name, materials);
		return o;
	}

	static GameObject Clickable (string name, GameObject parent) {
		GameObject o = Shape(name, parent, 1);
		// The enabled collider is what lets Host.Mouse deliver clicks to this object.
		o.AddComponent<Collider>();
		return o;
	}

	static TextMesh Mesh (string name, GameObject parent) {
		return Obj(name, parent).AddComponent<TextMesh>();
	}

	static AnimationCurve Line (float x0, float y0, float x1, float y1) {
		// Only the two end keys are given; values in between come from the curve's own evaluation.
		return new AnimationCurve(new Keyframe(x0, y0), new Keyframe(x1, y1));
	}

	/// <summary>
	/// The order matches the language list de, en, fr, ru used for the language buttons.
	/// </summary>
	static readonly string[] Yes = { "Ja", "Yes", "Oui", "Да" };
	static readonly string[] No = { "Nein", "No", "Non", "Нет" };

	// ===== Szene 0 =====
	static void Start () {
		// The loading screen gets four images, and a second object carries the resolution setting.
		Loading loading = Gui("Loading", null).AddComponent<Loading>();
		loading.image1 = Tex("image1");
		loading.image2 = Tex("image2");
		loading.image3 = Tex("image3");
		loading.image4 = Tex("image4");
		Obj("Starting", null).AddComponent<Starting>().SetScreenResolution = true;
	}

	// ===== Szene 1 =====
	static void Feldspritze () {
		// These GUI children become the frontends of the confirm buttons built at the end.
		GameObject gui = Obj("GUI", null);
		GameObject sprache = Obj("Sprache", gui);
		GameObject uebungen = Obj("Uebungen", gui);
		GameObject aufgabe = Obj("Aufgabe", gui);
		Exercise_Set exText = Text("Uebung_Text", gui).AddComponent<Exercise_Set>();
		exText.TextSet = Strs("TextSet", 12);
		exText.TextSet_en = Strs("TextSet_en", 12);
		exText.TextSet_fr = Strs("TextSet_fr", 12);
		exText.TextSet_ru = Strs("TextSet_ru", 12);
		GameObject titel = Gui("Titel", gui);
		Scenario_Settings szenario = Obj("Szenario", gui).AddComponent<Scenario_Settings>();

		// ---- Rohre ----
		GameObject rohre = Obj("Rohre", null);
		Rohre_Settings rs = rohre.AddComponent<Rohre_Settings>();
		rs.Rohre_leer = new Color(0.5f, 0.5f, 0.5f);
		rs.Rohre_Wasser = new Color(0.2f, 0.4f, 1f);
		rs.Rohre_Bruehe = new Color(0.2f, 0.7f, 0.2f);
		rs.Fluessigkeit = Tex("Fluessigkeit");
		rs.Rohre_Leer = Tex("Rohre_Leer");
		// Each name gets the "Rohr_" prefix and two materials. The two "00" pipes start under
		// pressure, with their second material colored as water and given the liquid texture.
		foreach (string n in new[] { "00_Hydrant", "00_Saug", "10", "11", "12", "17", "69", "18", "20", "21", "22", "23", "24", "30", "31", "40", "42", "43", "44" }) {
			Rohr_Simulation pipe = Shape("Rohr_" + n, rohre, 2).AddComponent<Rohr_Simulation>();
			if (n.StartsWith("00")) {
				pipe.underPressure = true;
				pipe.renderer.materials[1].color = rs.Rohre_Wasser;
				pipe.renderer.materials[1].SetTexture("_MainTex", rs.Fluessigkeit);
			}
		}
		GameObject tanks = Obj("Tanks", null);
		Bruehe_Tank bruehe = Shape("Bruehe", tanks, 1).AddComponent<Bruehe_Tank>();
		Frischwasser_Tank frischwasser = Shape("Frischwasser", tanks, 1).AddComponent<Frischwasser_Tank>();
		Einspuehlschleuse schleuse = Shape("Einspuelschleuse_Inhalt", tanks, 1).AddComponent<Einspuehlschleuse>();
		// These pipes already exist from the loop above, so Find succeeds.
		Renderer rohr_17 = Find("Rohr_17").renderer, rohr_23 = Find("Rohr_23").renderer;
		rohr_17.GetComponent<Rohr_Simulation>().MemoryConcentration = true;
		Rohr_Simulation rohr_69 = Find("Rohr_69").GetComponent<Rohr_Simulation>();
		// Rohr_69 takes Rohr_17 as its source, and both keep the memory-concentration flag.
		rohr_69.Source = rohr_17;
		rohr_69.MemoryConcentration = true;
		// Rohr_18 fills the flushing lock by 1.
		Einspuehlschleuse_Fuellen spuelung = Find("Rohr_18").AddComponent<Einspuehlschleuse_Fuellen>();
		spuelung.Schleuse = schleuse.gameObject;
		spuelung.Fuellmenge = 1f;
		Bruehe_Tank_Fuellen fuellen = Find("Rohr_12").AddComponent<Bruehe_Tank_Fuellen>();
		fuellen.Tank = bruehe.gameObject;
		fuellen.Fuellmenge = 50f;
		foreach (string n in new[] { "Rohr_42", "Rohr_43", "Rohr_44" }) {
			fuellen = Find(n).AddComponent<Bruehe_Tank_Fuellen>();
			fuellen.Tank = bruehe.gameObject;
			// Rohr_43 fills nothing, while Rohr_42 and Rohr_44 copy the tank's Leerung value as it
			// stands now, since this builder never assigns it.
			fuellen.Fuellmenge = n == "Rohr_43" ? 0f : bruehe.Leerung;
		}
		// The exercise strings hold the digits 2 to 5.
		Find("Rohr_21").GetComponent<Rohr_Simulation>().InExercisesMitFW = "2345";
		foreach (string n in new[] { "Rohr_23", "Rohr_30", "Rohr_31", "Rohr_40" })
			Find(n).GetComponent<Rohr_Simulation>().InExercisesMitBruehe = "2345";

		// ---- Schalter ----
		GameObject schalter = Obj("Schalter", null);
		// Rohr_24 is the injector. Its three Leermenge values and three poses line up with the
		// three flow buttons, IDs 0 to 2, built below.
		Bruehe_Tank_Fuellen injektor = Find("Rohr_24").AddComponent<Bruehe_Tank_Fuellen>();
		injektor.Tank = bruehe.gameObject;
		injektor.Fuellmenge = 0f;
		injektor.Dependency = true;
		injektor.Source = Find("Rohr_22");
		injektor.Dependent_Tube = rohr_69.gameObject;
		injektor.LeerungZiel = schleuse.gameObject;
		injektor.Leermenge = new[] { 0f, 1.3f, 2.3f };
		injektor.Poses = new[] { new Vector3(0f, 0f, 0f), new Vector3(0f, 45f, 0f), new Vector3(0f, 90f, 0f) };
		injektor.Schalter = Obj("Rohr_24_Griff", schalter).transform;
		injektor.InjektorKontrolle = true;
		injektor.SchaumLimit = 400f;
		injektor.AbbruchID = 2;
		// A valve with three poses fed by Rohr_10; its third destination is null.
		Drehschalter schalter_01 = Valve("Schalter_01", schalter, 3, Find("Rohr_10"));
		schalter_01.Provide = true;
		schalter_01.Dest = new[] { Find("Rohr_11").renderer, Find("Rohr_12").renderer, null };
		// Schalter_02 takes three sources and leads to Rohr_30, triggering both tanks.
		Drehschalter schalter_02 = Valve("Schalter_02", schalter, 3, Find("Rohr_20"), Find("Rohr_21"), rohr_23.gameObject);
		schalter_02.Collect = true;
		schalter_02.Dest = new[] { Find("Rohr_30").renderer };
		schalter_02.TriggerTarget = bruehe.gameObject;
		schalter_02.TriggerTarget2 = frischwasser.gameObject;
		Drehschalter schalter_03 = Valve("Schalter_03", schalter, 3, Find("Rohr_31"));
		schalter_03.Provide = true;
		schalter_03.Dest = new[] { Find("Rohr_44").renderer, Find("Rohr_40").renderer, rohr_17 };
		// The agitator shape sits under its handle. It has four poses (0, 90, 180, 270 degrees)
		// and four fill amounts, matched by the triggers with IDs 0 to 3.
		Ruehrung ruehrung = Shape("Schalter_F", Obj("Schalter_F_Griff", schalter), 1).AddComponent<Ruehrung>();
		ruehrung.Source = Find("Rohr_40").renderer;
		ruehrung.Dest = Find("Rohr_43").renderer;
		ruehrung.Dest2 = Find("Rohr_42").renderer;
		ruehrung.Poses = Poses(4);
		ruehrung.Fuellmengen = new[] { 0f, 1f, 2f, 3f };
		ruehrung.Mats = Mats("Schalter_F.Mats", 2);
		ruehrung.Bruehe = bruehe.gameObject;
		for (int i = 0; i < 4; i++) {
			Ruehrung_Schalten trigger = Clickable("Schalter_F_Trigger_" + i, schalter).AddComponent<Ruehrung_Schalten>();
			trigger.Destination = ruehrung.gameObject;
			trigger.ID = i;
		}
		for (int i = 0; i < 3; i++) {
			Set_Durchfluss_ID trigger = Clickable("Durchfluss_einspuelschleuse_" + i, schalter).AddComponent<Set_Durchfluss_ID>();
			trigger.Destination = injektor.gameObject;
			trigger.ID = i;
		}
		// The flush toggle leads from Rohr_17 to Rohr_18.
		Toggle_Schalter spuelen = Toggle("Spuelung_einspuelschleuse", schalter, rohr_17, Find("Rohr_18").renderer);
		Shape("Schalter_52", schalter, 1).AddComponent<Schalter_52_Preset>().Mats = Mats("Schalter_52.Mats", 2);

		// ---- Tanks ----
		bruehe.Curve = Line(0f, 0f, 0.0075f, 1f);
		// Both tank pointers swing between 10 and 170 degrees about z.
		bruehe.Zeiger = Obj("Bruehe_Zeiger", tanks).transform;
		bruehe.Zeiger_leer = new Vector3(0f, 0f, 10f);
		bruehe.Zeiger_voll = new Vector3(0f, 0f, 170f);
		bruehe.Texture_Liquid = rs.Fluessigkeit;
		bruehe.Rohre = rohre;
		bruehe.Dest = rohr_23;
		// The particles watch both the filling pipe Rohr_12 and the injector.
		Tank_Partikel partikel = Obj("Bruehe_Partikel", tanks).AddComponent<Tank_Partikel>();
		partikel.gameObject.AddComponent<ParticleSystem>();
		partikel.Source = Find("Rohr_12");
		partikel.Source2 = injektor.gameObject;
		frischwasser.Eingang = Find("Rohr_11");
		frischwasser.Zeiger = Obj("Frischwasser_Zeiger", tanks).transform;
		frischwasser.Zeiger_leer = new Vector3(0f, 0f, 10f);
		frischwasser.Zeiger_voll = new Vector3(0f, 0f, 170f);
		// 0.74 / 60 is about 0.01233.
		frischwasser.Leerung = 0.74f / 60f;
		frischwasser.Texture_Liquid = rs.Fluessigkeit;
		frischwasser.Rohre = rohre;
		frischwasser.Dest = Find("Rohr_21").renderer;
		schleuse.Texture_Liquid = rs.Fluessigkeit;
		schleuse.Rohre = rohre;
		schleuse.Dest = Find("Rohr_22").renderer;
		schleuse.Curve = Line(0f, 0f, 1f, 1f);
		schleuse.BrueheFuellRohr = injektor.gameObject;
		schleuse.AbbruchID = 1;
		// The comparison tube shows the concentration of Rohr_23 and has a text mesh with four
		// language strings.
		Kontrollrohr vergleichsrohr = Shape("Vergleichsrohr", tanks, 1).AddComponent<Kontrollrohr>();
		vergleichsrohr.Target = rohr_23;
		vergleichsrohr.mats = Mats("Vergleichsrohr.mats", 2);
		vergleichsrohr.TextField = Mesh("Vergleichsrohr_Text", vergleichsrohr.gameObject);
		vergleichsrohr.Text_Lg = Strs("Vergleichsrohr.Text_Lg", 4);

		// ---- Kannister ----
		GameObject kannister_obj = Obj("Kannister", null);
		// Only the canister body is clickable. Its particle object is also handed to the scenario
		// below.
		Kannister kannister = Clickable("Kannister_Koerper", kannister_obj).AddComponent<Kannister>();
		kannister.Konzentrat = Shape("Kannister_Inhalt", kannister_obj, 1).renderer;
		kannister.Konz_Partikel = Obj("Kannister_Partikel", kannister_obj);
		kannister.Konz_Partikel.AddComponent<ParticleSystem>();
		kannister.Zeiger = Obj("Kannister_Zeiger", kannister_obj).transform;
		kannister.Zeiger_voll = new Vector3(0f, 0f, 90f);
		kannister.Schleuse = schleuse.gameObject;

		// ---- Traktor ----
		GameObject traktor = Obj("Traktor", null);
		Tachometer tacho = Shape("Tacho", traktor, 1).AddComponent<Tachometer>();
		// The array holds 32 dial textures. The gear tables have eight entries, gear 0 ranging
		// from 0 to 0, and the rpm table has five steps.
		tacho.Tacho = Texs("Tacho", 32);
		tacho.Tachonadel = Obj("Tachonadel", tacho.gameObject).transform;
		tacho.SpeedAnzeige = Mesh("Tacho_Speed", tacho.gameObject);
		tacho.Anzeige_L_ha = Mesh("Tacho_L_ha", tacho.gameObject);
		tacho.Anzeige_L_ha_soll = Mesh("Tacho_L_ha_soll", tacho.gameObject);
		tacho.DruckAnzeige = Mesh("Tacho_Druck", tacho.gameObject);
		tacho.Duesenanzeige = Mesh("Tacho_Duese", tacho.gameObject);
		tacho.Drehzahl = new[] { 800f, 1000f, 1500f, 2000f, 2500f };
		tacho.MinimumSpeedPerGang = new[] { 0f, 1f, 2f, 3f, 4f, 6f, 8f, 10f };
		tacho.MaximumSpeedPerGang = new[] { 0f, 3f, 5f, 7f, 9f, 12f, 15f, 20f };
		tacho.TachonadelMax = new Vector3(0f, 180f, 0f);
		// Druck über der Geschwindigkeit: 04 rot, 03 blau, 05 braun
		tacho.DruckCurve_2_rot = Line(0f, 0f, 20f, 12f);
		tacho.DruckCurve_2_blau = Line(0f, 0f, 20f, 6f);
		tacho.DruckCurve_2_braun = Line(0f, 0f, 20f, 4f);
		tacho.DruckCurve_3_rot = Line(0f, 0f, 20f, 14f);
		tacho.DruckCurve_3_blau = Line(0f, 0f, 20f, 8f);
		tacho.DruckCurve_3_braun = Line(0f, 0f, 20f, 5f);
		tacho.Text_kmh = Strs("Text_kmh", 4);
		tacho.Text_lha = Strs("Text_lha", 4);
		tacho.Text_bar = Strs("Text_bar", 4);
		tacho.Text_Lg = Strs("Text_Lg", 4);
		GameObject abdeckung = Shape("Tacho_Abdeckung", traktor, 1);

		// The boom is created before the gearbox, because the gearbox's Target refers to it.
		Spritzgestaenge_Schalten gestaenge = Clickable("Spritzgestaenge", traktor).AddComponent<Spritzgestaenge_Schalten>();
		Gaenge_Schalten gaenge = Shape("Gangschaltung", traktor, 1).AddComponent<Gaenge_Schalten>();
		gaenge.Tacho = tacho.gameObject;
		gaenge.Darsteller = Texs("Gangschaltung.Darsteller", 3);
		gaenge.Target = gestaenge.gameObject;
		SpeedSchalten gas = Shape("Gas", traktor, 1).AddComponent<SpeedSchalten>();
		gas.Tacho = tacho.gameObject;
		gas.Darsteller = Texs("Gas.Darsteller", 3);
		// ID 1 builds the up and plus buttons, and ID -1 the down and minus ones, each a clickable
		// child of its control.
		foreach (int id in new[] { 1, -1 }) {
			Gangwahl gang = Clickable(id > 0 ? "Gang_hoch" : "Gang_runter", gaenge.gameObject).AddComponent<Gangwahl>();
			gang.Destination = gaenge.gameObject;
			gang.ID = id;
			SpeedWahl speed = Clickable(id > 0 ? "Gas_plus" : "Gas_minus", gas.gameObject).AddComponent<SpeedWahl>();
			speed.Destination = gas.gameObject;
			speed.ID = id;
		}
		// The pump and its switch refer to each other, so both are created first and linked
		// afterwards.
		Pumpe pumpe = Obj("Pumpe", traktor).AddComponent<Pumpe>();
		Toggle_Schalter pumpenschalter = Toggle("Pumpenschalter", traktor, Find("Rohr_30").renderer, Find("Rohr_31").renderer);
		pumpenschalter.TriggerTarget = pumpe.gameObject;
		pumpe.Pumpenschalter = pumpenschalter.gameObject;
		pumpe.Twist = 90f;
		pumpe.Tank = bruehe.gameObject;
		pumpe.Frischwasser = frischwasser.gameObject;
		pumpe.Tacho = tacho.gameObject;
		ruehrung.Tacho = tacho.gameObject;

		// Indikator_3 is created inline with its paper below; the scenario later finds it by name.
		Shape("Pflanze_2", null, 1);
		GameObject indikator_2 = Obj("Indikator_2", null);
		Shape("Pflanze_3", null, 1);
		GameObject[] indikator = {
			Paper("spritzbild_2_oben", indikator_2, tacho),
			Paper("spritzbild_2_unten", indikator_2, tacho),
			Paper("spritzbild_3", Obj("Indikator_3", null), tacho) };
		// Only the first paper is marked as the upper one.
		indikator[0].GetComponent<IndikatorBild>().oben = true;

		// The nozzle-choice buttons go under this object, while the three nozzles hang directly
		// under the tractor.
		GameObject spritzduesen = Obj("Spritzduesen", traktor);
		GameObject[] duesen = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Each nozzle has three poses, a pressure limit of 1 and its own particle child.
			DuesenSchalten duese = Obj("Duese_" + (i + 1), traktor).AddComponent<DuesenSchalten>();
			duese.Poses = Poses(3);
			duese.Duese_Partikel = Obj("Duese_" + (i + 1) + "_Partikel", duese.gameObject);
			duese.Duese_Partikel.AddComponent<ParticleSystem>();
			duese.Source = Find("Rohr_40");
			duese.DruckLimit = 1f;
			duese.tacho = tacho.gameObject;
			duesen[i] = duese.gameObject;
		}
		// The order 04, 03, 05 matches the red, blue and brown pressure curves; index i is the
		// button's ID.
		string[] kaliber = { "04", "03", "05" };
		for (int i = 0; i < 3; i++) {
			// Every choice button points at all three nozzles and at the two papers of level 2.
			DuesenWahl wahl = Clickable("Duesenwahl_" + kaliber[i], spritzduesen).AddComponent<DuesenWahl>();
			wahl.Destination1 = duesen[0];
			wahl.Destination2 = duesen[1];
			wahl.Destination3 = duesen[2];
			wahl.DestinationInd1 = indikator[0];
			wahl.DestinationInd2 = indikator[1];
			wahl.Tacho = tacho.gameObject;
			wahl.Duesenanzeige = tacho.Duesenanzeige;
			wahl.Duese = kaliber[i];
			wahl.ID = i;
			wahl.Text_Lg = Strs("Text_Lg", 4);
		}
		bruehe.Duesen = spritzduesen;

		// The boom switches Rohr_40 toward Rohr_42 and drives all three indicator papers.
		gestaenge.MatList = Mats("Spritzgestaenge.MatList", 2);
		gestaenge.Spritzgestange_S06 = Mat("Spritzgestange_S06");
		gestaenge.S06_Textures = Texs("S06_Textures", 2);
		gestaenge.Duesen = duesen;
		gestaenge.Bruehe = bruehe.gameObject;
		gestaenge.Tacho = tacho.gameObject;
		gestaenge.Source = Find("Rohr_40").renderer;
		gestaenge.Dest = Find("Rohr_42").renderer;
		gestaenge.Indikator_oben = indikator[0];
		gestaenge.Indikator_unten = indikator[1];
		gestaenge.Indikator_Boden = indikator[2];
		Spritzgestaenge_Liquid liquid = Obj("Spritzgestaenge_Liquid", traktor).AddComponent<Spritzgestaenge_Liquid>();
		liquid.Source = Find("Rohr_40");
		liquid.Switch = gestaenge.gameObject;

		// ---- Anschluesse ----
		GameObject anschluesse = Obj("Anschluesse", null);
		// The hydrant inlet is a plain toggle from the hydrant pipe to Rohr_10.
		Toggle("Wasserzulauf_01", anschluesse, Find("Rohr_00_Hydrant").renderer, Find("Rohr_10").renderer);
		// The suction inlet also depends on the pump switch and on Schalter_02.
		Sauganschluss saug = Clickable("Wasserzulauf_02", anschluesse).AddComponent<Sauganschluss>();
		saug.MatList = Mats("Wasserzulauf_02.MatList", 2);
		saug.Pumpenschalter = pumpenschalter.gameObject;
		saug.Schalter_02 = schalter_02.gameObject;
		saug.Source = Find("Rohr_00_Saug").renderer;
		saug.Dest = Find("Rohr_20").renderer;

		// ---- GUI ----
		Material vergleich = Mat("Vergleich");
		ConfirmCS weiter = Confirm("Weiter", sprache, gui, exText, vergleich, vergleichsrohr);
		weiter.Frontend = sprache;
		weiter.Skip1 = true;
		string[] sprachen = { "de", "en", "fr", "ru" };
		// button_no follows the sprachen order, 0 for de up to 3 for ru.
		for (int i = 0; i < 4; i++) {
			Language_SelectCS lang = Gui("Sprache_" + sprachen[i], sprache).AddComponent<Language_SelectCS>();
			lang.image1 = Tex(lang.name + ".image1");
			lang.image2 = Tex(lang.name + ".image2");
			lang.Frontend = gui;
			lang.Spritzduesen = spritzduesen;
			lang.Tanks = tanks;
			lang.Tacho = tacho.gameObject;
			lang.button_no = i;
		}
		// Six exercise buttons Uebung_1 to Uebung_6 with button_no 0 to 5; only the first starts
		// out clicked.
		for (int i = 0; i < 6; i++) {
			Exercise_Select_CS uebung = Gui("Uebung_" + (i + 1), uebungen).AddComponent<Exercise_Select_CS>();
			uebung.image1 = Tex(uebung.name + ".image1");
			uebung.image2 = Tex(uebung.name + ".image2");
			uebung.clicked = i == 0;
			uebung.Frontend = gui.transform;
			uebung.button_no = i;
		}
		// RefButton is i - 1, so Hilfe_4 refers to Uebung_4 (button_no 3) and Hilfe_5 to Uebung_5.
		for (int i = 4; i <= 5; i++) {
			Hilfe_Option hilfe = Gui("Hilfe_" + i, uebungen).AddComponent<Hilfe_Option>();
			hilfe.RefButton = i - 1;
			hilfe.Tex = Texs(hilfe.name + ".Tex", 2);
			hilfe.Vergleichsfarbe = new Color(0.3f, 0.6f, 0.9f);
			hilfe.Vergleichsrohr_Mat = vergleich;
			hilfe.Vergleichsrohr = vergleichsrohr.gameObject;
			hilfe.Zielverduennung = 0.001f;
		}
		// Start also hands the scenario object on.
		ConfirmCS start = Confirm("Start", uebungen, gui, exText, vergleich, vergleichsrohr);
		start.Frontend = uebungen;
		start.Skip2 = true;
		start.SetScenario = szenario.gameObject;
		Confirm("OK", aufgabe, gui, exText, vergleich, vergleichsrohr).Frontend = aufgabe;

		szenario.titel = titel;
		// The title takes 24 textures, and the scenario gets references to the canister, plants,
		// indicators, switches and pipes.
		szenario.titel_tex = Texs("titel_tex", 24);
		szenario.partikel_Konzentrat = kannister.Konz_Partikel;
		szenario.traktoranzeige_cover_obj = abdeckung;
		szenario.kannister_obj = kannister_obj;
		szenario.pflanze_obj = Find("Pflanze_2");
		szenario.indikator_obj = Find("Indikator_2");
		szenario.pflanze_obj_3 = Find("Pflanze_3");
		szenario.indikator_obj_3 = Find("Indikator_3");
		szenario.schalter_obj = schalter;
		szenario.Rohre = rohre;
		Background hintergrund = Shape("Hintergrund", null, 1).AddComponent<Background>();
		hintergrund.Maps = Texs("Maps", 2);
		szenario.Back = hintergrund.gameObject;

		Auswertung auswertung = Obj("Feedback", gui).AddComponent<Auswertung>();
		auswertung.TextSet = Strs("TextSet", 16);
		auswertung.TextSet_en = Strs("TextSet_en", 16);
		auswertung.TextSet_fr = Strs("TextSet_fr", 16);
		auswertung.TextSet_ru = Strs("TextSet_ru", 16);
		auswertung.FBstring1 = Strs("FBstring1", 24);
		auswertung.FBstring2 = Strs("FBstring2", 24);
		auswertung.FBstring3 = Strs("FBstring3", 24);
		auswertung.FBstring4 = Strs("FBstring4", 24);
		auswertung.FBstring5 = Strs("FBstring5", 24);
		// Red comes first, green second.
		auswertung.FB_Colors = new[] { new Color(1f, 0f, 0f), Color.green };
		auswertung.lg_Yes = Yes;
		auswertung.lg_No = No;
		GameObject system = Obj("FeedbackSystem", auswertung.gameObject);
		auswertung.FeedbackSystem = system;
		auswertung.Textfeld = Text("Textfeld", Obj("Textfeld_Rahmen", system));
		auswertung.Textfeld.AddComponent<Set_Text_Field>().HeightPerCentScreen = 0.3f;
		auswertung.Ja_Nein_Objekte = Obj("Ja_Nein", system);
		auswertung.Text_Objekte = Obj("Texte", system);
		// Five yes/no fields FB1 to FB5 carry SetFB, and five text fields FBtext1 to FBtext5 sit
		// beside them.
		GameObject[] fb = Enumerable.Range(1, 5).Select(i => Text("FB" + i, auswertung.Ja_Nein_Objekte)).ToArray();
		foreach (GameObject f in fb) f.AddComponent<SetFB>();
		GameObject[] fbText = Enumerable.Range(1, 5).Select(i => Text("FBtext" + i, auswertung.Text_Objekte)).ToArray();
		auswertung.FB1 = fb[0]; auswertung.FB2 = fb[1]; auswertung.FB3 = fb[2]; auswertung.FB4 = fb[3]; auswertung.FB5 = fb[4];
		auswertung.FBtext1 = fbText[0]; auswertung.FBtext2 = fbText[1]; auswertung.FBtext3 = fbText[2];
		auswertung.FBtext4 = fbText[3]; auswertung.FBtext5 = fbText[4];
		// The feedback system starts inactive, so click and hover refuse its parts until a script
		// activates it.
		system.SetActiveRecursively(false);

		GameObject ende = Obj("Ende", gui);
		// The end panel holds a repeat button flagged for restart and a new-exercise button, and
		// starts inactive. The evaluation button targets both it and the feedback object.
		Confirm("Wiederholen", ende, gui, exText, vergleich, vergleichsrohr).RestartSet = true;
		Confirm("Neue_Uebung", ende, gui, exText, vergleich, vergleichsrohr);
		ende.SetActiveRecursively(false);
		GUI_Activator auswerten = Gui("Auswertung_Button", gui).AddComponent<GUI_Activator>();
		auswerten.Toggle = Texs("Auswertung_Button.Toggle", 12);
		auswerten.Target = ende;
		auswerten.Target2 = auswertung.gameObject;

		GameObject infoBack = Obj("Info_Hintergrund", gui);
		GameObject info = Gui("Info", infoBack);
		// The open button sits under the GUI root and the close button under the info background;
		// both share the same info objects and four textures.
		foreach (bool show in new[] { true, false }) {
			AnimationInfo_Show button = Gui(show ? "Info_Oeffnen" : "Info_Schliessen", show ? gui : infoBack).AddComponent<AnimationInfo_Show>();
			button.Info = info;
			button.InfoBack = infoBack;
			button.Show = show;
			button.TextureList = Texs("Info.TextureList", 4);
		}
		// Deactivating the background also hides the info and close button until opened.
		infoBack.SetActive(false);
		// The fullscreen button has the GoFull flag set and six toggle textures.
		Quit_Application vollbild = Gui("Vollbild", gui).AddComponent<Quit_Application>();
		vollbild.GoFull = true;
		vollbild.Toggle = Texs("Vollbild.Toggle", 6);
		Gui("Pumpe_Label", gui).AddComponent<Language_Receive>().TextureList = Texs("Pumpe_Label.TextureList", 4);
		GameObject anzeige = Text("Traktor_Anzeige", gui);
		// The display script writes to the GUIText of its own object.
		anzeige.AddComponent<TextAnzeige>().Speed = anzeige.guiText;
	}

	public static GameObject Find (string name) {
		// First throws when no object has the name, unlike the FirstOrDefault lookups in Program.
		// With duplicate names, the earliest created object wins.
		return Host.Objects.First(o => o.name == name);
	}

	static Vector3[] Poses (int n) {
		// Steps of 90 degrees about y: Poses(3) gives 0, 90 and 180.
		return Enumerable.Range(0, n).Select(i => new Vector3(0f, 90f * i, 0f)).ToArray();
	}

	/// <summary>
	/// A rotary valve under its handle, with one click area per pose.
	/// </summary>
	static Drehschalter Valve (string name, GameObject schalter, int poses, params GameObject[] source) {
		// The valve shape hangs under its handle object, while the pose triggers are siblings
		// under the switch group. Each trigger's ID is the pose index it selects.
		Drehschalter valve = Shape(name, Obj(name + "_Griff", schalter), 1).AddComponent<Drehschalter>();
		valve.Poses = Poses(poses);
		valve.Mats = Mats(name + ".Mats", 2);
		valve.Source = source.Select(s => s.renderer).ToArray();
		for (int i = 0; i < poses; i++) {
			Set_Drehschalter_ID trigger = Clickable(name + "_Trigger_" + i, schalter).AddComponent<Set_Drehschalter_ID>();
			trigger.Destination = valve.gameObject;
			trigger.ID = i;
		}
		return valve;
	}

	static Toggle_Schalter Toggle (string name, GameObject parent, Renderer source, Renderer dest) {
		Toggle_Schalter toggle = Clickable(name, parent).AddComponent<Toggle_Schalter>();
		// Four materials are created per toggle.
		toggle.MatList = Mats(name + ".MatList", 4);
		toggle.Source = source;
		toggle.Dest = dest;
		return toggle;
	}

	/// <summary>
	/// Indicator paper: right while the pressure it last sprayed at lies between 2.5 and 3.5 bar.
	/// </summary>
	static GameObject Paper (string name, GameObject parent, Tachometer tacho) {
		// Alpha falls from 1 to 0 and tiling rises from 1 to 6 over 0 to 10. Alpha_min and
		// Alpha_max are 0.65 and 0.75, Tiling_min and Tiling_max 2.25 and 2.75.
		IndikatorBild paper = Shape(name, parent, 1).AddComponent<IndikatorBild>();
		paper.AlphaCurve = Line(0f, 1f, 10f, 0f);
		paper.TilingCurve = Line(0f, 1f, 10f, 6f);
		paper.Tacho = tacho.gameObject;
		paper.RichtigDisplay = Shape(name + "_OK", paper.gameObject, 1);
		paper.Alpha_min = 0.65f;
		paper.Alpha_max = 0.75f;
		paper.Tiling_min = 2.25f;
		paper.Tiling_max = 2.75f;
		return paper.gameObject;
	}

	static ConfirmCS Confirm (string name, GameObject parent, GameObject gui, Exercise_Set exText, Material vergleich, Kontrollrohr vergleichsrohr) {
		// Each button gets four texture lists of four entries, and every one shares the GUI root,
		// the comparison material, the tube and the exercise text.
		ConfirmCS button = Gui(name, parent).AddComponent<ConfirmCS>();
		button.FrontendAll = gui;
		button.texture1_list = Texs(name + ".texture1_list", 4);
		button.texture2_list = Texs(name + ".texture2_list", 4);
		button.texture3_list = Texs(name + ".texture3_list", 4);
		button.texture4_list = Texs(name + ".texture4_list", 4);
		button.Vergleich = vergleich;
		button.Vergleichsrohr = vergleichsrohr.gameObject;
		button.Ex_Text = exText.gameObject;
		return button;
	}
}
