// Stand-in for Unity's UnityEngine.Rigidbody: its settings only, nothing is simulated.
namespace UnityEngine;

public class Rigidbody : Component {
	public bool isKinematic, useGravity = true;
	public RigidbodyConstraints constraints;
}
