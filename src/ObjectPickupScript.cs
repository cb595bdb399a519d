/*
 * Lets the flying dragon grab an enemy by flying into its DragonPickUpTrigger child. The enemy's
 * look-at script, colliders, AI, animator and physics are switched off, and it is parented to the
 * dragon at a fixed offset while FlyAttack is set. Each grabbed enemy is queued, and a delayed
 * call releases the oldest one, restoring physics and applying FireBall damage.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPickupScript : MonoBehaviour
{
	public Transform DragonPickUpPoint;
	Animator anim;
	Queue<GameObject> CollideGameObjects = new Queue<GameObject>();

	void Start () {
		anim = GetComponent<Animator>();
	}
	
	void OnTriggerEnter(Collider collide){
		// The pickup fires only while this component is enabled and DragonController reports
		// flying.
		if(collide.CompareTag("DragonPickUpTrigger") && GetComponent<DragonController>().IsFlaying && enabled){
			if(collide.transform.parent.GetComponent<LookTowardsPlayer>()){
				collide.transform.parent.GetComponent<LookTowardsPlayer>().enabled = false;
			}
			// The trigger is a child of the enemy, so the enemy itself is reached through parent
			// and laid flat at 90 degrees on x.
			collide.transform.parent.localEulerAngles = new Vector3(90,0,0);
			collide.transform.parent.GetComponent<Collider>().enabled = false;
			collide.GetComponent<Collider>().enabled = false;
			anim.SetBool("FlyAttack",true);

			if(collide.transform.parent.GetComponentInChildren<RAIN.Core.AIRig>()){
				collide.transform.parent.GetComponentInChildren<RAIN.Core.AIRig>().AI.IsActive = false;
			}

			// Parenting makes the enemy follow the dragon until InvokeMethod detaches it.
			collide.transform.parent.parent = transform;

			collide.transform.parent.GetComponent<Animator>().enabled = false;
			collide.GetComponentInParent<Rigidbody>().isKinematic = true;
			collide.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			// Enqueue order matches Invoke order, so each delayed call dequeues the enemy grabbed
			// two seconds earlier.
			CollideGameObjects.Enqueue(collide.transform.parent.gameObject);
			collide.transform.parent.localPosition = Vector3.zero + new Vector3(-0.56f,1,-0.17f);
			// After two seconds the enemy is dropped; enemies picked up within that window are
			// dropped in turn, each two seconds after its own pickup.
			Invoke("InvokeMethod",2f);
		}
	}
	void InvokeMethod(){
		GameObject CollideGameObject = CollideGameObjects.Dequeue();
		CollideGameObject.transform.parent = null;
		CollideGameObject.GetComponentInParent<Rigidbody>().constraints = RigidbodyConstraints.None;
		CollideGameObject.GetComponentInParent<Rigidbody>().useGravity = true;
		CollideGameObject.GetComponent<Rigidbody>().isKinematic = false;
		// The release drops the enemy under gravity and deals FireBall damage through its
		// EnemyHealthController.
		CollideGameObject.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.FireBall);
	}
	
}
