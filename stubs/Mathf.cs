// Stand-in for the Unity engine.

namespace UnityEngine;

public static class Mathf
{
	public static float Abs(float f) => Math.Abs(f);
	public static float Min(float a, float b) => Math.Min(a, b);
	public static float Max(float a, float b) => Math.Max(a, b);
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
}
