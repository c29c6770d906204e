/*
 * Reads commands from standard input, one per line, and turns each into simulated mouse messages,
 * a key release, a number of fixed-length frames, or a printout of on-screen texts or an object's
 * components. Main registers the levels and loads level 0 before the loop starts. Every command
 * that changes the game finishes by running frames through Host, so scripts react before anything
 * is printed.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Loads scene 0 and plays the game from typed commands, one a line, until the input ends.
/// </summary>
public static class Program {

	/// <summary>
	/// Seconds per simulated frame; "wait 2" becomes Math.Round(2 / 0.02) = 100 frames.
	/// </summary>
	const float Frame = 0.02f;

	public static void Main () {
		// Invariant culture keeps the decimal point in parsed and printed floats, including the
		// ToString calls in Value and ShowTexts.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Registration must come first, because LoadLevel looks the builder up by index.
		Scenes.Register();
		Host.LoadLevel(0);
		Console.WriteLine("Level 0 (Start) loaded. Commands: click, hover, leave NAME; key F11; wait SECONDS; show [NAME]");
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>
	/// Carries out one command; false when it printed that it could not.
	/// </summary>
	public static bool Command (string line) {
		// The split makes at most two parts, so an object name may contain spaces. Space left at
		// the start of the name is trimmed on the next line.
		string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string arg = words.Length > 1 ? words[1].Trim() : null;
		switch (words[0]) {
		case "click": return Mouse(arg, "OnMouseDown", "OnMouseUp");
		case "hover": return Mouse(arg, "OnMouseEnter");
		case "leave": return Mouse(arg, "OnMouseExit");
		case "key":
			// F11 is the only supported key. A missing argument prints an empty key name.
			if (arg != "F11") { Console.WriteLine("Unknown key: " + arg); return false; }
			// The release is queued for the next frame, so exactly one frame runs. The screen
			// state printed afterwards reflects whatever scripts changed in it.
			Host.ReleaseKey(KeyCode.F11);
			Run(1);
			Console.WriteLine("Screen " + Screen.width + "x" + Screen.height + (Screen.fullScreen ? " full screen" : " windowed"));
			return true;
		case "wait":
			float seconds;
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f) {
				Console.WriteLine("wait takes seconds, e.g. wait 2");
				return false;
			}
			// Math.Round rounds halves to even: "wait 0.01" gives 0.5, so 0 frames, while "wait
			// 0.03" gives 1.5, so 2 frames.
			Run((int)Math.Round(seconds / Frame));
			return true;
		case "show":
			if (arg == null) ShowTexts(); else Show(arg);
			return true;
		default:
			Console.WriteLine("Unknown command: " + words[0]);
			return false;
		}
	}

	/// <summary>
	/// LoadLevel replaces the object list with a new one, so a changed reference after a frame
	/// means a level was loaded during it.
	/// </summary>
	static void Run (int frames) {
		for (int i = 0; i < frames; i++) {
			object scene = Host.Objects;
			Host.Frame(Frame);
			if (scene != Host.Objects) Console.WriteLine("Level " + Application.loadedLevel + " loaded");
		}
	}

	/// <summary>
	/// Prints why no target is returned, whether the name is missing or the object is inactive.
	/// With duplicate names, the first object wins.
	/// </summary>
	static GameObject Active (string name) {
		GameObject target = Host.Objects.FirstOrDefault(o => o.name == name);
		if (target == null) Console.WriteLine("No object named " + name);
		else if (!target.activeInHierarchy) Console.WriteLine(name + " is inactive");
		else return target;
		return null;
	}

	/// <summary>
	/// Only the first message is checked for reachability; the rest, such as OnMouseUp after
	/// OnMouseDown, are delivered without a check. One frame then runs so Update can react.
	/// </summary>
	static bool Mouse (string name, params string[] messages) {
		GameObject target = Active(name);
		if (target == null) return false;
		if (!Host.Mouse(target, messages[0])) {
			Console.WriteLine(name + " cannot be clicked");
			return false;
		}
		foreach (string message in messages.Skip(1)) Host.Mouse(target, message);
		Run(1);
		return true;
	}

	/// <summary>
	/// Every text on the screen: the active GUIText and TextMesh objects.
	/// </summary>
	static void ShowTexts () {
		// An object with both a GUIText and a TextMesh prints two lines. Newlines become " / " so
		// each text stays on one line.
		foreach (GameObject o in Host.Objects.Where(o => o.activeInHierarchy)) {
			GUIText gui = o.guiText;
			TextMesh mesh = o.GetComponent<TextMesh>();
			if (gui) Console.WriteLine(o.name + ": " + gui.text.Replace("\n", " / ") + " " + gui.color);
			if (mesh) Console.WriteLine(o.name + ": " + mesh.text.Replace("\n", " / "));
		}
	}

	/// <summary>
	/// The object as the engine's inspector shows it: each component's public fields and properties.
	/// </summary>
	static void Show (string name) {
		// Unlike Active, this also finds inactive objects, so hidden parts of the level can still
		// be inspected.
		GameObject target = Host.Objects.FirstOrDefault(o => o.name == name);
		if (target == null) { Console.WriteLine("No object named " + name); return; }
		Console.WriteLine(name + (target.activeInHierarchy ? " (active)" : " (inactive)"));
		foreach (Component c in target.GetComponents<Component>()) {
			Console.WriteLine("  " + c.GetType().Name);
			// Walks from the concrete type up to Component. DeclaredOnly prints each member once,
			// starting with the most derived type.
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				foreach (FieldInfo f in t.GetFields(flags))
					Console.WriteLine("    " + f.Name + " = " + Value(f.GetValue(c)));
				// Indexers are skipped, since GetValue without index arguments cannot read them.
				foreach (PropertyInfo p in t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0))
					Console.WriteLine("    " + p.Name + " = " + Value(p.GetValue(c)));
			}
		}
	}

	/// <summary>
	/// The order of tests matters: strings are quoted before the general cases. Engine objects
	/// print only their name, arrays only their length, and floats at most five decimals, so
	/// 0.0123333 prints as 0.01233.
	/// </summary>
	static string Value (object v) {
		if (v == null) return "None";
		if (v is string) return "\"" + ((string)v).Replace("\n", "\\n") + "\"";
		if (v is UnityEngine.Object) return ((UnityEngine.Object)v).name;
		if (v is Array) return "[" + ((Array)v).Length + "]";
		if (v is AnimationCurve) return "curve [" + ((AnimationCurve)v).keys.Length + " keys]";
		if (v is float) return ((float)v).ToString("0.#####");
		return v.ToString();
	}
}
