// Stand-in for Unity's UnityEngine.RenderSettings: nothing is rendered here.
namespace UnityEngine;

public static class RenderSettings {
	public static float fogDensity;
}
