// Stand-in for the Unity engine: the host part that loads levels, runs frames and passes on mouse and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
		internal static double now;
		internal static int? pendingLevel;
		internal static AsyncOperation pendingLoad;

		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static List<Routine> routines = new List<Routine>();
		static List<Routine> invokes = new List<Routine>();
		static readonly List<KeyCode> releaseNext = new List<KeyCode>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public object wait;
			public double wake;
			public string method;
		}

		/// <summary>
		/// The objects of the loaded level, inactive ones included.
		/// </summary>
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		public static void RegisterLevel (int index, Action build) {
			levels[index] = build;
		}

		/// <summary>
		/// Drops the objects of the old level, with their coroutines and invokes, and builds the new one.
		/// </summary>
		public static void LoadLevel (int index) {
			objects = new List<GameObject>();
			routines = new List<Routine>();
			invokes = new List<Routine>();
			pendingLevel = null;
			Application.loadedLevel = index;
			levels[index]();
		}

		/// <summary>
		/// One frame: Start for scripts that have not started, Update, then invokes and coroutines that
		/// are due; a level asked for during the frame is loaded at its end.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			now += deltaTime;
			released.UnionWith(releaseNext);
			releaseNext.Clear();
			List<GameObject> scene = objects;
			foreach (MonoBehaviour mb in Behaviours(scene)) {
				if (mb.started || !Running(mb)) continue;
				mb.started = true;
				MethodInfo start = Method(mb, "Start", null);
				if (start == null) continue;
				if (start.ReturnType == typeof(IEnumerator)) {
					IEnumerator steps = Call(mb, start, new object[0]) as IEnumerator;
					if (steps != null) StartCoroutine(mb, steps);
				} else {
					Call(mb, start, new object[0]);
				}
			}
			foreach (MonoBehaviour mb in Behaviours(scene)) {
				if (!mb.started || !Running(mb)) continue;
				MethodInfo update = Method(mb, "Update", null);
				if (update != null) Call(mb, update, new object[0]);
			}
			foreach (Routine r in invokes.ToArray()) {
				if (r.wake > now + 1e-6) continue;
				invokes.Remove(r);
				MethodInfo m = Method(r.owner, r.method, null);
				if (m != null) Call(r.owner, m, new object[0]);
			}
			foreach (Routine r in routines.ToArray()) {
				if (!routines.Contains(r) || !Due(r)) continue;
				Step(r);
			}
			released.Clear();
			if (pendingLevel.HasValue) {
				AsyncOperation load = pendingLoad;
				pendingLoad = null;
				LoadLevel(pendingLevel.Value);
				if (load != null) load.isDone = true;
			}
		}

		/// <summary>
		/// Sends a mouse message (OnMouseEnter, OnMouseDown, OnMouseUp, OnMouseExit) to an active object
		/// that has an enabled Collider, a GUITexture or a GUIText; false when it cannot take it.
		/// </summary>
		public static bool Mouse (GameObject target, string message) {
			Collider c = target.collider;
			if (!target.activeInHierarchy || !((c != null && c.enabled) || target.guiTexture || target.guiText)) return false;
			target.Deliver(message, null);
			return true;
		}

		/// <summary>
		/// The key reads as released during the next frame.
		/// </summary>
		public static void ReleaseKey (KeyCode key) {
			releaseNext.Add(key);
		}

		static IEnumerable<MonoBehaviour> Behaviours (List<GameObject> scene) {
			return scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Running (MonoBehaviour mb) {
			return mb.enabled && mb.gameObject.activeInHierarchy;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) {
			invokes.Add(new Routine { owner = owner, method = method, wake = now + delay });
		}

		/// <summary>
		/// Coroutines stop when their object is no longer active.
		/// </summary>
		internal static void StopInactive () {
			foreach (Routine r in routines.ToArray())
				if (!r.owner.gameObject.activeInHierarchy) Finish(r);
		}

		static bool Due (Routine r) {
			if (r.wait is WaitForSeconds) return r.wake <= now + 1e-6;
			if (r.wait is AsyncOperation) return ((AsyncOperation)r.wait).isDone;
			return true;
		}

		static void Step (Routine r) {
			bool more;
			try {
				more = r.steps.MoveNext();
			} catch (Exception e) {
				Debug.LogError(e);
				more = false;
			}
			if (!more) { Finish(r); return; }
			r.wait = r.steps.Current;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null) r.wake = now + w.seconds;
		}

		static void Finish (Routine r) {
			routines.Remove(r);
		}

		/// <summary>
		/// The script's method of that name, private ones too, that takes no value or the given one.
		/// </summary>
		internal static MethodInfo Method (MonoBehaviour mb, string name, object value) {
			MethodInfo[] found = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
			return found.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
				?? found.FirstOrDefault(m => m.GetParameters().Length == 0)
				?? found.FirstOrDefault();
		}

		/// <summary>
		/// Calls a script method; an exception is printed and the game goes on, as in the engine.
		/// </summary>
		internal static object Call (MonoBehaviour mb, MethodInfo m, object[] args) {
			try {
				return m.Invoke(mb, args);
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				Debug.LogError(cause.GetType().Name + ": " + cause.Message + " in " + mb.GetType().Name + "." + m.Name + " (" + mb.name + ")");
				return null;
			}
		}
	}
}
