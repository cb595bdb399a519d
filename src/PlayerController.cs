using UnityEngine;

public class PlayerController : MonoBehaviour {

	[HideInInspector]
	public bool LevelComplete;
	public float translateSpeed;
	[HideInInspector]
	public bool canTilt;
	[HideInInspector]
	public bool PlayerOnWrongWay;
	public EffectsController effectsController;
	public PlayerAnimation playerAnimation;

	void Update(){
		transform.position += transform.forward * translateSpeed * Time.deltaTime;
		// Once tilt is on, a full sideways tilt turns the player 90 degrees a second.
		if(canTilt){
			transform.rotation = transform.rotation * Quaternion.Euler(0, Input.acceleration.x * 90f * Time.deltaTime, 0);
		}
	}
}
