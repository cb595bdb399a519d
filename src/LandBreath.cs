/*
 * While the land-breath animator state plays, scales the animator speed by the chosen item's jump
 * upgrade and clears the other state bools; on exit it sets the speed back to 1.
 */
using UnityEngine;

public class LandBreath : StateMachineBehaviour {
public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		// Breath plays faster with the jump upgrade of the chosen item, e.g. Item1Jump 5 gives
		// 5/10+1 = 1.5. Each index has a lower cap.
		if(Constants.HorseIndex == 0){
			animator.speed = UserPrefs.Item1Jump / 10f + 1;
			animator.speed = Mathf.Clamp(animator.speed,1,2);
		}else if(Constants.HorseIndex == 1){
			animator.speed = UserPrefs.Item2Jump / 10f + 1;
			// For example, Item2Jump 10 gives 2, which is clamped to 1.8; a zero or negative
			// upgrade is raised to 1.
			animator.speed = Mathf.Clamp(animator.speed,1,1.8f);
		}else if(Constants.HorseIndex == 2){
			animator.speed = UserPrefs.Item3Jump / 10f + 1;
			animator.speed = Mathf.Clamp(animator.speed,1,1.6f);
		}else if(Constants.HorseIndex == 3){
			animator.speed = UserPrefs.Item4Jump / 10f + 1;
			animator.speed = Mathf.Clamp(animator.speed,1,1.4f);
		}else if(Constants.HorseIndex == 4){
			animator.speed = UserPrefs.Item5Jump / 10f + 1;
			animator.speed = Mathf.Clamp(animator.speed,1,1.2f);
		}

		// A HorseIndex outside 0–4 leaves the speed as it was.
		animator.SetBool("walk",false);
		animator.SetBool("fly",false);
		animator.SetBool("firebreath",false);
		animator.SetBool("fly-glide",false);
		animator.SetBool("takeoff",false);
		animator.SetBool("landing",false);
		animator.SetBool("landattack",false);
	}
	public override void OnStateExit(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		// The speed applies to the whole animator, so later states would keep the faster rate
		// without this reset.
		animator.speed = 1;
	}
	
}
