// Stand-in for the Unity engine: colours, vectors, curves and the maths helpers the scripts call.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f); } }

		public static Color Lerp (Color from, Color to, float t) {
			t = Mathf.Clamp01(t);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t,
				from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}

		public override string ToString () {
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public override string ToString () { return string.Format("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		/// <summary>
		/// Turns from one direction to the other at an even angle rate while the length goes linearly;
		/// where no angle can be taken (a zero or an opposite vector) it goes in a straight line.
		/// </summary>
		public static Vector3 Slerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp01(t);
			float ma = a.magnitude, mb = b.magnitude;
			Vector3 line = a + (b - a) * t;
			if (ma < 1e-5f || mb < 1e-5f) return line;
			double cos = Math.Max(-1.0, Math.Min(1.0, (a.x * b.x + a.y * b.y + a.z * b.z) / (ma * mb)));
			double angle = Math.Acos(cos), sin = Math.Sin(angle);
			if (sin < 1e-5) return line;
			Vector3 dir = a / ma * (float)(Math.Sin((1 - t) * angle) / sin) + b / mb * (float)(Math.Sin(t * angle) / sin);
			return dir * (ma + (mb - ma) * t);
		}

		public override string ToString () { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs(f); }

		internal static float Clamp01 (float t) { return t < 0f ? 0f : t > 1f ? 1f : t; }

		/// <summary>
		/// Follows target like a critically damped spring that settles in about smoothTime seconds,
		/// stepping by Time.deltaTime; it does not overshoot.
		/// </summary>
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			float dt = Time.deltaTime;
			if (dt <= 0f) return current;
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			float x = omega * dt;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float offset = current - target;
			float push = (currentVelocity + omega * offset) * dt;
			currentVelocity = (currentVelocity - omega * push) * decay;
			float result = target + (offset + push) * decay;
			if ((target - current > 0f) == (result > target)) {
				result = target;
				currentVelocity = 0f;
			}
			return result;
		}
	}

	public struct Keyframe
	{
		public float time, value;

		public Keyframe (float time, float value) { this.time = time; this.value = value; }
	}

	/// <summary>
	/// Linear between keys, held at the first and last key; no keys evaluate to 0.
	/// </summary>
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve (params Keyframe[] keys) { this.keys = keys; }

		public float Evaluate (float time) {
			if (keys.Length == 0) return 0f;
			if (time <= keys[0].time) return keys[0].value;
			for (int k = 1; k < keys.Length; k++) {
				if (time <= keys[k].time) {
					Keyframe a = keys[k - 1], b = keys[k];
					return a.value + (b.value - a.value) * (time - a.time) / (b.time - a.time);
				}
			}
			return keys[keys.Length - 1].value;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range (float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
