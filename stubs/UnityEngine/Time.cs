// Stand-in for Unity's UnityEngine.Time: Engine.cs sets it each frame.
namespace UnityEngine;

public static class Time {
	public static float deltaTime, time, unscaledTime;
	public static float timeScale = 1;
	public static float fixedDeltaTime = 0.02f;
}
