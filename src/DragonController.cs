using UnityEngine;

public class DragonController : MonoBehaviour {

	/// <summary>
	/// The dragon is flying while its animator is in one of the air states.
	/// </summary>
	public bool IsFlaying{
		get{
			AnimatorStateInfo state = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
			return state.IsName("fly") || state.IsName("fly-glide") || state.IsName("takeoff") || state.IsName("firebreath");
		}
	}
}
