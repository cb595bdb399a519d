/*
 * Every frame, turns this object to face the first Player-tagged object, which is found once in
 * Start.
 */
using UnityEngine;

public class LookTowardsPlayer : MonoBehaviour {

	Transform player;

	void Start(){
		player = GameObject.FindWithTag("Player").transform;
	}

	void Update(){
		transform.LookAt(player.position);
	}
}
