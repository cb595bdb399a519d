/*
 * Holds the player and sets the run bool on the Animator of each active object tagged NormalHuman.
 */
using UnityEngine;

public class Refrences : MonoBehaviour {

	public GameObject Player;

	public void HumansRunningMode(){
		GameObject[] humans = GameObject.FindGameObjectsWithTag("NormalHuman");
		for(int index = 0; index < humans.Length; index++){
			humans[index].GetComponent<Animator>().SetBool("run", true);
		}
	}
}
