// Stand-in for Unity's UnityEngine.Gizmos: editor drawing, nothing to draw here.
namespace UnityEngine;

public static class Gizmos {
	public static void DrawLine(Vector3 from, Vector3 to) { }
}
