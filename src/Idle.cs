/*
 * On entering the idle animator state, sets the walk, fly, breath, glide, take-off, landing,
 * land-attack and landBreath bools to false.
 */
using UnityEngine;

public class Idle : StateMachineBehaviour {
public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		animator.SetBool("walk",false);
		animator.SetBool("fly",false);
		animator.SetBool("firebreath",false);
		animator.SetBool("fly-glide",false);
		animator.SetBool("takeoff",false);
		animator.SetBool("landing",false);
		animator.SetBool("landattack",false);
		animator.SetBool("landBreath",false);

	}
}
