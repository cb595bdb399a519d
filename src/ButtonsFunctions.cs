/*
 * Waits for a sideways tilt of the device, measured from the reading at Start, then logs a
 * tutorial event, turns the player's controller and animator back on, and destroys this object.
 */
using UnityEngine;

public class ButtonsFunctions : MonoBehaviour {

	private Refrences refObj;
	private EventHandler handler;

	private float tiltStartingValue;
	private bool isGAEventFired=false;

	void Start()
	{
	
		refObj = GameObject.FindWithTag("Manager").GetComponent<Refrences>();
		handler = GameObject.FindWithTag("Hud").GetComponent<EventHandler>();
		// Baseline, so tilt is measured relative to how the device was held at start.
		tiltStartingValue=Input.acceleration.x;
	
	}
	
	void Update()
	{

		float newAccel=Input.acceleration.x-tiltStartingValue;
		// For example, a start of 0.05 and a current 0.20 gives 0.15, which passes the 0.13
		// threshold.
		if(newAccel>0.13f||newAccel<-0.13f)
		{
			destroyTilt();
		}
		
	}

	public void destroyTilt()
	{
		// The flag stops the event from being logged a second time if this method is called again.
		if(!isGAEventFired)
		{
			isGAEventFired=true;
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Gameplay:Tutorial:TiltSuccess");
		}
		refObj.Player.GetComponent<PlayerController>().enabled = true;
		refObj.Player.GetComponent<Animator>().enabled = true;
		Destroy(gameObject);
	}

}
