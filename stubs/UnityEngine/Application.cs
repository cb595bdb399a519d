// Stand-in for Unity's UnityEngine.Application: scenes are not written, so a load records the name.
namespace UnityEngine;

public static class Application {
	public static string loadedLevelName;
	public static void LoadLevel(string name) { loadedLevelName = name; }
}
