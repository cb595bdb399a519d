/*
 * Remembers, as targetObject, the DragonPickUpTrigger child of a NormalHuman whose collider stays
 * in this trigger, for PlayerAI.PickUp to use.
 */
using UnityEngine;
using RAIN.Core;

public class PlayerAIPickUp : MonoBehaviour {

	private EventHandler handler;
	[HideInInspector]
	public GameObject targetObject;

	
	void Start () {
		handler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
	}
	
	
	void Update () {
	
	}
	void OnTriggerStay(Collider collide){
		if(collide.gameObject.CompareTag("NormalHuman")){
			// This is overwritten each stay frame and not cleared when the human leaves.
			targetObject = collide.gameObject.transform.FindChild("DragonPickUpTrigger").gameObject;
		}
	}
}
