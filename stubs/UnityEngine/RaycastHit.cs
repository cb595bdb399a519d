// Stand-in for Unity's UnityEngine.RaycastHit.
namespace UnityEngine;

public struct RaycastHit {
	public Vector3 point;
	public Collider collider;
	public Transform transform { get { return collider.transform; } }
}
