/*
 * Hands the player over to its RAIN AI rig to pick up an enemy. PickUp disables tap, attack and
 * dragon control, turns the rig on, stores the target found by PlayerAIPickUp as Target, and turns
 * off that enemy's own AI.
 */
using UnityEngine;
using RAIN.Core;

public class PlayerAI : MonoBehaviour {
	private AIRig rig;
	PlayerAIPickUp playerAIPickUp;
	private EventHandler handler;
	
	void Start () {
		rig = GetComponentInChildren<AIRig>();
		playerAIPickUp = GetComponentInChildren<PlayerAIPickUp>();
		handler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
	}
	
	
	void Update () {
	
	}
	
	/// <summary>
	/// Call this only after PlayerAIPickUp has set targetObject, because its parent is dereferenced
	/// below.
	/// </summary>
	public void PickUp(){
		GetComponent<TapControl>().enabled = false;
		GetComponent<PlayerAttackController>().enabled = false;
		GetComponent<DragonController>().enabled = false;
		rig.AI.IsActive = true;
		// playerAIPickUp.targetObject is the pickup trigger child; the target enemy's own AI is
		// stopped through its parent.
		rig.AI.WorkingMemory.SetItem<GameObject>("Target",playerAIPickUp.targetObject);
		playerAIPickUp.targetObject.transform.parent.GetComponentInChildren<RAIN.Core.AIRig>().AI.IsActive = false;
	}
}
