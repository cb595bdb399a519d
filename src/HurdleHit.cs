/*
 * Slows the player when its collider hits jump obstacles, water or AI horses, and counts obstacle
 * and water hits in HurdleFallCount. While in water, it swaps the run effect for the water effect
 * and stops footstep sounds. On leaving water, it restores the run or walk sound based on the
 * current animation.
 */
using UnityEngine;

public class HurdleHit : MonoBehaviour {
	
	private PlayerController playercontroller;
	/// <summary>
	/// Set on a water hit and cleared one second later by setCollided, so water counts at most once
	/// per second.
	/// </summary>
	private bool collided;
	[HideInInspector]
	public float HurdleFallCount;
	/// <summary>
	/// Cleared when the run effect is stopped in water and set again after 0.6 seconds by
	/// setEnableRunEffect.
	/// </summary>
	bool enableRunEffect = true;
	
	void Start () {
		playercontroller = GetComponent<PlayerController>();
	}
	
	void  OnCollisionEnter(Collision collide){
		if(collide.gameObject.CompareTag("JumpObstacle")){
			HurdleFallCount++;
			// The obstacle falls under physics, and its tag is cleared below so the same obstacle
			// never counts twice.
			collide.gameObject.GetComponent<Rigidbody>().isKinematic = false;
			playercontroller.translateSpeed -= 0.75f;
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.HITSOUND);
			collide.gameObject.tag = "Untagged";
		}else if(collide.gameObject.CompareTag("Water") && !collided){
			HurdleFallCount++;
			playercontroller.translateSpeed -= 0.75f;
			collided = true;
			Invoke("setCollided",1f);
			SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.WATERSPLASHSOUND);
		}else if(collide.gameObject.CompareTag("AIHorses")){
			// Horse contact slows the player by the same 0.75 but adds no fall and plays no sound.
			playercontroller.translateSpeed -= 0.75f;
		}
	}

	void OnCollisionStay(Collision collide){
		if(collide.gameObject.CompareTag("Water")){
			playercontroller.effectsController.isOnWater = true;
			if(enableRunEffect){
				enableRunEffect = false;
				playercontroller.effectsController.stopRunEffect();
				Invoke("setEnableRunEffect",0.6f);
	
			}
			// These run every stay frame while in water, so footstep sounds stay off for the whole
			// contact.
			SingeltonBase<SoundManager>.Instance.stopRunSound();
			SingeltonBase<SoundManager>.Instance.stopWalkSound();
			playercontroller.effectsController.playWaterEffect();
		}


	}
	void OnCollisionExit(Collision collide){
		if(collide.gameObject.CompareTag("Water")){
			playercontroller.effectsController.isOnWater = false;
			// Run and FastRun animations restore the run sound; anything else restores the walk
			// sound.
			if(playercontroller.playerAnimation.GetCurrentAnimationState("Run") || playercontroller.playerAnimation.GetCurrentAnimationState("FastRun")){
				SingeltonBase<SoundManager>.Instance.playRunSound();
			}else{
				SingeltonBase<SoundManager>.Instance.playWalkSound();
			}
		}
		
	}
	void setCollided(){
		collided = false;
	}
	void setEnableRunEffect(){
		enableRunEffect = true;
		playercontroller.effectsController.EnableRunEffect();
	}
}
