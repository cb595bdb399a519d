/*
 * On entering the fire-breath animator state, sets the animator's walk, fly, idle, glide,
 * land-attack, take-off and landing bools to false; exiting the state does nothing.
 */
using UnityEngine;

public class FireBreath : StateMachineBehaviour {
public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		animator.SetBool("walk",false);
		animator.SetBool("fly",false);
		animator.SetBool("idle",false);
		animator.SetBool("fly-glide",false);
		animator.SetBool("landattack",false);
		animator.SetBool("takeoff",false);
		animator.SetBool("landing",false);
	}
	
	public override void OnStateExit(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		
	}
}
