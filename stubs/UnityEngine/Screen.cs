// Stand-in for Unity's UnityEngine.Screen.
namespace UnityEngine;

public static class Screen {
	public static int width = 1280, height = 720;
}
