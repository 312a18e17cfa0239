// Stand-in for the engine's Mathf (UnityEngine).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Far fewer functions than Unity's Mathf, which adds Lerp, Min, Max.
	/// </summary>
	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs(float f) { return Math.Abs(f); }
		public static int Abs(int i) { return Math.Abs(i); }
		public static float Asin(float f) { return (float)Math.Asin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01(float v) { return Clamp(v, 0, 1); }
		public static float Exp(float f) { return (float)Math.Exp(f); }
	}
}
