// Stand-in for Unity's UnityEngine.Resources: prefabs and art are not written, so a load gives a
// blank placeholder asset named by the path.
namespace UnityEngine;

public static class Resources {
	public static Object Load(string path) {
		GameObject asset = new GameObject(path);
		Engine.Prefab(asset);
		return asset;
	}
}
