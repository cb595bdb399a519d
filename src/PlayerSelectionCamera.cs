/*
 * Moves the camera with iTween toward the stand for the selected player. MoveBack and MoveNext
 * step the index within 0–2 and rebuild the tween settings, and LateUpdate reapplies those
 * settings every frame.
 */
using UnityEngine;
using System.Collections;

public class PlayerSelectionCamera : MonoBehaviour {

	public Transform[] targets;
	public Transform[] positions;
	int currentPosition;
	Hashtable ht = new Hashtable();

	void Start () {
		currentPosition = UserPrefs.currentPlayer;
		// The first tween takes 10 seconds and has no look target; later moves take 5 seconds and
		// look at the chosen target.
		ht.Add("time", 10);
		ht.Add("looktime", 4);
		ht.Add("position",positions[currentPosition]);
	}

	void Update () {
	
	}
	void LateUpdate(){
		iTween.MoveTo(gameObject,ht);
	}
	public void MoveBack(){
		currentPosition--;
		if(currentPosition < 0){
			currentPosition = 0;
		}
		 ht = new Hashtable();
		ht.Add("time", 5);
		ht.Add("looktarget",targets[currentPosition].position);
		ht.Add("looktime", 5);
		ht.Add("position",positions[currentPosition]);
	}
	public void MoveNext(){
		currentPosition++;
		// The index is capped at 2, so targets and positions need at least three entries.
		if(currentPosition >= 2){
			currentPosition = 2;
		}
		 ht = new Hashtable();
		ht.Add("time", 5);
		ht.Add("looktarget",targets[currentPosition].position);
		ht.Add("looktime", 5);
		ht.Add("position",positions[currentPosition]);
	}
}
