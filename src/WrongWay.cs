/*
 * Toggles the player's wrong-way flag each time the player enters this trigger: the first, third
 * and other odd entries clear it, and even entries set it.
 */
using UnityEngine;

public class WrongWay : MonoBehaviour {

	int count;
	PlayerController player;
	
	void Start () {
		count = 0;
		player = GameObject.FindWithTag("Player").GetComponent<PlayerController>();
	}
	
	
	void OnTriggerEnter(Collider collide){
		if(collide.CompareTag("Player")){
			count++;
			if(count % 2 == 0){
				player.PlayerOnWrongWay = true;
			}else{
				player.PlayerOnWrongWay = false;
			}
		}
	}
}
