// Stand-in for the Unity engine: Mathf.
namespace UnityEngine;

/// <summary>
/// Float wrappers over System.Math; Lerp clamps t to 0..1, as Unity's does.
/// </summary>
public static class Mathf {

	public const float PI = (float)System.Math.PI;

	public static float Sin (float f) { return (float)System.Math.Sin(f); }
	public static float Pow (float f, float p) { return (float)System.Math.Pow(f, p); }
	public static float Abs (float f) { return System.Math.Abs(f); }
	public static float Max (float a, float b) { return System.Math.Max(a, b); }
	public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	public static float Clamp01 (float value) { return Clamp(value, 0f, 1f); }
	public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01(t); }
}
