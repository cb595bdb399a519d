/*
 * On level 0 only, starts the tilt tutorial when the player enters this trigger. It logs an
 * analytics event, unlocks tilting and the HUD push and pull buttons, freezes the player and shows
 * the tutorial menu.
 */
using UnityEngine;

public class TiltTutorial : MonoBehaviour {

	Refrences refObj;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private void OnTriggerEnter(Collider collide){
		if(UserPrefs.currentLevel == 0){
			if(collide.tag == "Player"){
				// Inside the level 0 check, currentLevel + 1 is always 1, so the event name ends
				// in "Tilt1".
				SingeltonBase<GAManager>.Instance.LogDesignEvent("Gameplay:Tutorial:Tilt" + (UserPrefs.currentLevel + 1));
				collide.GetComponent<PlayerController>().canTilt = true;
				EventHandler ev = GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>();
				ev.canUsePullBtn = true;
				ev.canUsePushBtn = true;
				SingeltonBase<SoundManager>.Instance.stopRunSound();
				collide.GetComponent<PlayerController>().enabled = false;
				collide.GetComponent<Animator>().enabled = false;
				GameObject.Instantiate(Resources.Load("uGUIMenus/TiltTutorial"));
				// Turning off this collider means the tutorial can start only once per entry into
				// the level.
				this.GetComponent<BoxCollider>().enabled = false;
			}
		}
	}
}
