/*
 * Once the level is complete, turns the player toward a new yaw while this object's trigger
 * overlaps an OuterWall or InnerWall trigger, and Update eases the player's rotation toward that
 * yaw until an OuterWall exit stops it.
 */
using UnityEngine;

public class AutoRotator : MonoBehaviour {
	private PlayerController player;
	private float PlayerRotation;
	private float TargetRotation;
	private bool OuterTrigger;
	void Awake () {
		player = GameObject.FindWithTag("Player").GetComponent<PlayerController>();
		PlayerRotation = player.transform.localEulerAngles.y;
		// A starting yaw of 0 gives an offset of -45 degrees and 180 gives +45; any other starting
		// yaw is kept as the offset itself.
		if(PlayerRotation == 0){
			PlayerRotation = -45;
		}else if(PlayerRotation == 180){
			PlayerRotation = 45;
		}

	}
	
	void Update () {
		if(OuterTrigger){
			// The lerp factor is 2 × deltaTime, about 0.033 at 60 fps, so each frame closes
			// roughly a thirtieth of the remaining angle.
			player.transform.rotation = Quaternion.Lerp(player.transform.rotation,Quaternion.Euler(0,TargetRotation,0),Time.deltaTime * 2f);
		}
	
	}
	void OnTriggerStay(Collider collide){
		if(player.LevelComplete){
			if(collide.CompareTag("OuterWall")){
				OuterTrigger = true;
				// This is recomputed every stay frame from the current yaw, so the target keeps
				// running ahead by the offset while contact lasts.
				TargetRotation = player.transform.localEulerAngles.y + PlayerRotation;
			}else if(collide.CompareTag("InnerWall")){
				OuterTrigger = true;
				TargetRotation = player.transform.localEulerAngles.y - PlayerRotation;
			}
		}
	}
	void OnTriggerExit(Collider collide){
		if(collide.CompareTag("OuterWall")){
			OuterTrigger = false;
		}
	}
}
