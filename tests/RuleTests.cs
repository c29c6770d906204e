/*
 * Drives the game through the static Game helpers. Each test first restarts it with Play or Fresh,
 * then feeds scripted step strings through Do in order on that one session. It then reads the
 * feedback answers, the key shown in Textfeld and the state of components. The Exercise1 and
 * Replace helpers build variants of the reference Game.Exercise1 script, and each variant changes
 * exactly one of the five answers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// The rules the jobs rest on: the checks of each exercise, aborts, scenario valves and the restart.
/// </summary>
public class RuleTests {

	/// <summary>
	/// Runs a step list in English exercise 1 and returns the FB1 to FB5 answers joined by spaces,
	/// e.g. "Yes+ Yes+ No+ Yes+ Yes+" for the full reference script.
	/// </summary>
	static string Exercise1 (IEnumerable<string> steps) {
		Play("en", 1);
		Do(steps.ToArray());
		return string.Join(" ", new[] { "FB1", "FB2", "FB3", "FB4", "FB5" }.Select(Answer));
	}

	static IEnumerable<string> Replace (string step, params string[] with) {
		// Only the first match of step is swapped. If step is absent, IndexOf gives -1, so
		// Take(-1) yields nothing and Skip(0) yields the whole script, and the result is with
		// followed by the unchanged script.
		int at = System.Array.IndexOf(Game.Exercise1, step);
		return Game.Exercise1.Take(at).Concat(with).Concat(Game.Exercise1.Skip(at + 1));
	}

	[Fact]
	public void Exercise1ChecksFailEachOnItsOwn () {
		// The unmodified script sets the baseline answers, and each variant below differs from it
		// in a single position only.
		Assert.Equal("Yes+ Yes+ No+ Yes+ Yes+", Exercise1(Game.Exercise1));
		Assert.Equal("TextSet_en[0]", Text("Textfeld"));
		// A: too little water for the canister
		Assert.Equal("No- Yes+ No+ Yes+ Yes+", Exercise1(Replace("wait 30", "wait 20")));
		// Dropping "wait 30" for "wait 20" flips only the first answer, and the text moves from
		// key 0 to key 1.
		Assert.Equal("TextSet_en[1]", Text("Textfeld"));
		// B: the fresh-water tank left empty
		Assert.Equal("Yes+ No- No+ Yes+ Yes+", Exercise1(Game.Exercise1.Skip(2)));
		// C: mixture pumped into the hopper line for a moment, then flushed with clean water
		Assert.Equal("Yes+ Yes+ Yes- Yes+ Yes+", Exercise1(Replace("wait 7", "wait 7",
			"click Schalter_02_Trigger_2", "wait 0.1", "click Schalter_02_Trigger_0", "wait 1")));
		// D: the hopper not rinsed
		Assert.Equal("Yes+ Yes+ No+ No- Yes+", Exercise1(Game.Exercise1.Where(s => s != "click Spuelung_einspuelschleuse")));
		// E: the injector left open
		Assert.Equal("Yes+ Yes+ No+ Yes+ No-", Exercise1(Game.Exercise1.Take(20).Concat(Game.Exercise1.Skip(21))));
	}

	[Fact]
	public void OutcomesOfExercises2To6 () {
		Play("en", 2);
		Do("click Pumpenschalter", "click Duesenwahl_03", "click Gang_hoch", "click Gang_hoch", "click Gang_hoch",
			"click Gas_plus", "click Spritzgestaenge", "wait 8", "click Auswertung_Button");
		Assert.Equal("No-", Answer("FB1"));
		Assert.Equal("No+", Answer("FB2"));
		// Exercise 2 does not show FB3 at all, so only FB1 and FB2 are checked there.
		Assert.False(Get("FB3").activeInHierarchy);
		Assert.Equal("TextSet_en[3]", Text("Textfeld"));

		Play("en", 3);
		Do("click Pumpenschalter", "click Duesenwahl_03", "click Gang_hoch", "click Gang_hoch", "click Gang_hoch", "click Gang_hoch",
			"click Gas_plus", "click Gas_plus", "click Spritzgestaenge", "wait 8", "click Auswertung_Button");
		Assert.Equal("Yes+", Answer("FB1"));
		Assert.Equal("TextSet_en[4]", Text("Textfeld"));

		Play("en", 4);
		Do("click Auswertung_Button");
		// Evaluating exercise 4 with no steps at all yields two negative answers.
		Assert.Equal("No- No-", Answer("FB1") + " " + Answer("FB2"));
		Assert.Equal("TextSet_en[7]", Text("Textfeld"));

		Play("en", 5);
		Do("click Schalter_F_Trigger_1", "click Pumpenschalter", "wait 1", "click Auswertung_Button");
		Assert.Equal("Yes+", Answer("FB3"));
		// Exercise 5 hides FB4, so only FB3 is checked.
		Assert.False(Get("FB4").activeInHierarchy);
		Assert.Equal("TextSet_en[9]", Text("Textfeld"));

		Play("en", 6);
		Do("click Auswertung_Button");
		Assert.Equal("TextSet_en[10]", Text("Textfeld"));
	}

	[Fact]
	public void AbortTextsOnlyInExercises1To3AndOnlyOnce () {
		// hopper overfilled with chemical
		Play("en", 1);
		Do("click Schalter_01_Trigger_2", "click Kannister_Koerper", "wait 17", "click Schalter_02_Trigger_0", "click Schalter_03_Trigger_2", "click Pumpenschalter",
			"click Spuelung_einspuelschleuse", "wait 35");
		Assert.Equal("TextSet_en[12]", Text("Textfeld"));
		// concentrate injected below the foam limit
		Play("en", 1);
		Do("click Schalter_01_Trigger_2", "click Kannister_Koerper", "wait 17", "click Schalter_02_Trigger_0", "click Schalter_03_Trigger_2", "click Pumpenschalter",
			"click Durchfluss_einspuelschleuse_1", "wait 1");
		Assert.Equal("TextSet_en[13]", Text("Textfeld"));
		// spray tank over 1600 l with chemical, once
		Do("click Schalter_01_Trigger_1", "wait 35");
		Assert.Equal("TextSet_en[14]", Text("Textfeld"));
		// After evaluation the text shows feedback key 1 and keeps it for two more seconds, which
		// shows the tank abort is not raised again.
		Do("click Auswertung_Button", "wait 2");
		Assert.Equal("TextSet_en[1]", Text("Textfeld"));
		// overpressure in exercise 4 shows nothing
		Play("en", 4);
		Do("click Schalter_02_Trigger_1", "click Pumpenschalter");
		// Seven upshifts plus three throttle steps push the pressure far enough for the tachometer
		// to send an abort.
		for (int i = 0; i < 7; i++) Do("click Gang_hoch");
		Do("click Gas_plus", "click Gas_plus", "click Gas_plus", "click Spritzgestaenge", "wait 8");
		// The abort is still registered by the tachometer; exercise 4 only keeps the feedback
		// display hidden.
		Assert.True(Get<Tachometer>("Tacho").AbbruchGesendet);
		Assert.False(Get("FeedbackSystem").activeInHierarchy);
	}

	[Fact]
	public void ScenarioSetsValvePosesAndWhichCanBeClicked () {
		// poses of Schalter_01, _02, _03, then clickable: Schalter_01, _02, _03, _03_Trigger_2, hopper, agitation, hydrant on
		string[] expected = { "112 +++++-+", "121 -----+-", "121 -----+-", "121 -++--+-", "121 -++--+-", "110 +++++++" };
		// The menu is reached once, and the loop then picks each exercise in the same session, so
		// every scenario's expected values must hold whatever the previous one left.
		Fresh();
		Do("click Sprache_en", "click Weiter");
		for (int exercise = 1; exercise <= 6; exercise++) {
			Do("click Uebung_" + exercise);
			// The poses are joined with no separator, e.g. "112" for exercise 1, so each pose
			// fills one character of the expected string.
			string poses = string.Concat(new[] { "Schalter_01", "Schalter_02", "Schalter_03" }.Select(s => Get<Drehschalter>(s).GetPose()));
			// Each collider adds "+" when enabled; for exercise 1 the seven marks read "+++++-+",
			// where only Schalter_F_Trigger_0 is off.
			string clickable = string.Concat(new[] { "Schalter_01_Trigger_0", "Schalter_02_Trigger_1", "Schalter_03_Trigger_0", "Schalter_03_Trigger_2",
				"Durchfluss_einspuelschleuse_0", "Schalter_F_Trigger_0" }.Select(s => Get<Collider>(s).enabled ? "+" : "-"));
			clickable += Get<Toggle_Schalter>("Wasserzulauf_01").Activated ? "+" : "-";
			Assert.Equal(expected[exercise - 1], poses + " " + clickable);
		}
	}
}
