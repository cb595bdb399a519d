using UnityEngine;

/// <summary>
/// On entering the take-off animator state, sets the walk, fly, breath, glide, land-attack and idle
/// bools to false.
/// </summary>
public class TakeOff : StateMachineBehaviour {
public override void OnStateEnter(Animator animator,AnimatorStateInfo stateInfo, int layerIndex){
		animator.SetBool("walk",false);
		animator.SetBool("fly",false);
		animator.SetBool("firebreath",false);
		animator.SetBool("fly-glide",false);
		animator.SetBool("landattack",false);
		animator.SetBool("idle",false);
	}
}
