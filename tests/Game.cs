using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the example's scenes through its own commands, as a player would.
/// </summary>
static class Game {

	/// <summary>
	/// Exercise 1 done right, as the README works it through, ending with the evaluation.
	/// </summary>
	public static readonly string[] Exercise1 = {
		"click Schalter_01_Trigger_0", "wait 16", "click Schalter_01_Trigger_1", "wait 30", "click Schalter_01_Trigger_2",
		"click Kannister_Koerper", "wait 17", "click Schalter_02_Trigger_0", "click Schalter_03_Trigger_2", "click Pumpenschalter",
		"click Durchfluss_einspuelschleuse_2", "wait 7", "click Durchfluss_einspuelschleuse_0", "click Spuelung_einspuelschleuse",
		"wait 3", "click Spuelung_einspuelschleuse", "click Durchfluss_einspuelschleuse_2", "wait 3", "click Schalter_02_Trigger_2",
		"click Schalter_03_Trigger_1", "click Durchfluss_einspuelschleuse_0", "wait 5", "click Auswertung_Button" };

	/// <summary>
	/// Scene 1 as after a first start: the static store set back through the scripts' own calls.
	/// </summary>
	public static void Fresh () {
		InformationHolder.SetStartFlag(false);
		InformationHolder.SetRestartFlag(false);
		InformationHolder.SetHelpFlag(false);
		InformationHolder.SetLanguage(0);
		InformationHolder.SetUebung(1);
		Scenes.Register();
		Host.LoadLevel(1);
		Do("wait 0.1");
	}

	public static void Play (string language, int exercise) {
		Fresh();
		Do("click Sprache_" + language, "click Weiter", "click Uebung_" + exercise, "click Start", "click OK");
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) Assert.True(Program.Command(command), command);
	}

	public static GameObject Get (string name) {
		return Scenes.Find(name);
	}

	public static T Get<T> (string name) where T : Component {
		return Get(name).GetComponent<T>();
	}

	public static string Texture (string name) {
		return Get<GUITexture>(name).texture.name;
	}

	public static string Text (string name) {
		return Get(name).guiText ? Get<GUIText>(name).text : Get<TextMesh>(name).text;
	}

	public static string MainTexture (string name) {
		return Get<Renderer>(name).material.GetTexture("_MainTex").name;
	}

	/// <summary>
	/// The yes/no field's text, with + when it shows the colour of a right answer.
	/// </summary>
	public static string Answer (string fb) {
		GUIText text = Get<GUIText>(fb);
		return text.text + (text.color.g == 1f ? "+" : "-");
	}
}
