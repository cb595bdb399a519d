// Stand-in for Unity's UnityEngine.Camera: nothing is rendered, rays go through its field of view.
using System;
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour {
	public float fieldOfView = 60, farClipPlane = 1000;

	public static Camera main {
		get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
	}

	public Ray ScreenPointToRay(Vector3 position) {
		float tan = (float)Math.Tan(fieldOfView * Math.PI / 360);
		Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * tan * Screen.width / Screen.height, (2 * position.y / Screen.height - 1) * tan, 1);
		return new Ray(transform.position, transform.rotation * local);
	}
}
