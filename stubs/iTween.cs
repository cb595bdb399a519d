// Stand-in for the iTween tweening library: MoveTo moves the object toward "position" (a Transform or
// a Vector3) over "time" seconds and turns it toward "looktarget" over "looktime".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 startPosition, endPosition;
	Quaternion startRotation, endRotation;
	float startTime, moveTime, lookTime;
	bool look;

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween>();
		if (tween == null) tween = target.AddComponent<iTween>();
		Transform position = args["position"] as Transform;
		tween.endPosition = position != null ? position.position : (Vector3)args["position"];
		tween.startPosition = target.transform.position;
		tween.startRotation = target.transform.rotation;
		tween.moveTime = Convert.ToSingle(args["time"]);
		tween.look = args.ContainsKey("looktarget");
		if (tween.look) {
			tween.endRotation = Quaternion.LookRotation((Vector3)args["looktarget"] - target.transform.position);
			tween.lookTime = Convert.ToSingle(args["looktime"]);
		}
		tween.startTime = Time.time;
	}

	void Update() {
		float elapsed = Time.time - startTime;
		transform.position = Vector3.Lerp(startPosition, endPosition, elapsed / moveTime);
		if (look) transform.rotation = Quaternion.Lerp(startRotation, endRotation, elapsed / lookTime);
	}
}
