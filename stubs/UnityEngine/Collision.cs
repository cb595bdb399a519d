// Stand-in for Unity's UnityEngine.Collision: the contact with the given collider.
namespace UnityEngine;

public class Collision {
	public Collision(Collider collider) { this.collider = collider; }
	public readonly Collider collider;
	public GameObject gameObject { get { return collider.gameObject; } }
	public Transform transform { get { return collider.transform; } }
}
