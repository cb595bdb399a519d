// Stand-in for Unity's UnityEngine.Input: whatever plays the engine's part sets the device's readings.
namespace UnityEngine;

public static class Input {
	public static Vector3 acceleration, mousePosition;
	// True for the one frame in which the first button went down; Engine.Frame clears it.
	public static bool mouseButtonDown;
	public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
}
