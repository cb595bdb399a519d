// Stand-in for Unity's UnityEngine.Collider, taken as a sphere of the given radius.
namespace UnityEngine;

public class Collider : Component {
	public bool enabled = true;
	public float radius = 0.5f;
}
