/*
 * Holds only a GameStarted flag, hidden from the inspector.
 */
using UnityEngine;

public class StarsPerLevel : MonoBehaviour {

	[HideInInspector]
	public bool GameStarted;
}
