// Stand-in for Unity's UnityEngine.Transform: position and rotation, children follow their parent.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;

	// Setting the parent keeps the world pose.
	public Transform parent {
		get { return parentTransform; }
		set {
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null) value.children.Add(this);
			position = p;
			rotation = r;
		}
	}

	/// <summary>
	/// A parent's scale plays no part in either direction, unlike Unity, where it also stretches
	/// localPosition.
	/// </summary>
	public Vector3 position {
		get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
		set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
	}

	public Quaternion rotation {
		get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
		set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
	}

	public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
	public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
	public Vector3 forward { get { return rotation * Vector3.forward; } }

	/// <summary>
	/// Matches direct children by exact name only; Unity's Find also follows a slash-separated path
	/// to deeper children.
	/// </summary>
	public Transform FindChild(string name) { return children.Find(c => c.name == name); }
	public Transform GetChild(int index) { return children[index]; }
	public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
}
