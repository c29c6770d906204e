// Stand-in for the Unity engine: time, screen, input, level loading, coroutine waits and the console.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }
		public static bool fullScreen { get; private set; }

		/// <summary>
		/// The desktop's resolution, a setting of the stand-in.
		/// </summary>
		public static Resolution currentResolution { get; set; }

		/// <summary>
		/// Starts from a fixed 1024 by 768 window; Unity reports the size of the actual player
		/// window.
		/// </summary>
		static Screen () {
			width = 1024; height = 768;
			currentResolution = new Resolution { width = 1920, height = 1080 };
		}

		/// <summary>
		/// Takes effect at once here; Unity applies a resolution change only after the current
		/// frame.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width; Screen.height = height; fullScreen = fullscreen;
		}
	}

	public enum KeyCode { F11 }

	public static class Input
	{
		public static bool GetKeyUp (KeyCode key) { return Host.released.Contains(key); }
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// The level is swapped after the current frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Host.pendingLevel = index;
		}

		public static AsyncOperation LoadLevelAsync (int index) {
			Host.pendingLevel = index;
			Host.pendingLoad = new AsyncOperation();
			return Host.pendingLoad;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void LogError (object message) { Console.WriteLine("Error: " + message); }
	}
}
