/*
 * Tells whether this object's animator is in the named state on layer 0.
 */
using UnityEngine;

public class PlayerAnimation : MonoBehaviour {

	public bool GetCurrentAnimationState(string stateName){
		return GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(stateName);
	}
}
