using UnityEngine;

public class DragonAnimationCotroller : MonoBehaviour {

	public enum AnimStates {firebreath, landBreath}

	[HideInInspector]
	public AnimStates DragonAimation;

	// Sets the animator flag named after DragonAimation.
	public void ChnageAnimation(){
		GetComponent<Animator>().SetBool(DragonAimation.ToString(), true);
	}
}
