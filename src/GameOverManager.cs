/*
 * Shows the level-complete or the level-failed panel. Neither method hides the other panel.
 */
using UnityEngine;

public class GameOverManager : MonoBehaviour {

	public GameObject levelCompletePanel;
	public GameObject levelFailedPanel;

	public void LevelComplete(){
		levelCompletePanel.SetActive(true);
	}

	public void LevelFail(){
		levelFailedPanel.SetActive(true);
	}
}
