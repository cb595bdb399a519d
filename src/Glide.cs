/*
 * On entering the glide animator state, sets the walk, fly, breath, glide, land-attack, take-off
 * and idle bools to false.
 */
using UnityEngine;

public class Glide : StateMachineBehaviour {
public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		animator.SetBool("walk",false);
		animator.SetBool("fly",false);
		animator.SetBool("firebreath",false);
		animator.SetBool("fly-glide",false);
		animator.SetBool("landattack",false);
		animator.SetBool("takeoff",false);
		animator.SetBool("idle",false);

	}
}
