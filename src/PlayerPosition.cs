/*
 * On start, moves and turns this object to the spawnpos child of the object tagged spawnPositions.
 */
using UnityEngine;

public class PlayerPosition : MonoBehaviour {
	
	private Transform defaultSpawnPos;
	
	void Start (){
			defaultSpawnPos = GameObject.FindWithTag("spawnPositions").transform.FindChild("spawnpos");
		setPlayerPosition();
	}

	void setPlayerPosition()
	{
		transform.position = defaultSpawnPos.position;
		transform.rotation = defaultSpawnPos.rotation;
        
    }
   }
