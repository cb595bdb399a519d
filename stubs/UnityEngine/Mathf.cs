// Stand-in for Unity's UnityEngine.Mathf.
namespace UnityEngine;

public static class Mathf {
	public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
	public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp(t, 0, 1); }
}
