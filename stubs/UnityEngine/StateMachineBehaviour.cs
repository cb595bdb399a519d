// Stand-in for Unity's UnityEngine.StateMachineBehaviour: Animator.cs calls it on entering and leaving its state.
namespace UnityEngine;

public class StateMachineBehaviour : Object {
	public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
}
