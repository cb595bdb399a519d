/*
 * Starts and stops the player's run and water particle effects on request. isOnWater is stored
 * here but not read by this code.
 */
using UnityEngine;

public class EffectsController : MonoBehaviour {

	[HideInInspector]
	public bool isOnWater;
	public ParticleSystem runEffect;
	public ParticleSystem waterEffect;

	public void stopRunEffect(){
		runEffect.Stop();
	}

	public void EnableRunEffect(){
		runEffect.Play();
	}

	public void playWaterEffect(){
		waterEffect.Play();
	}
}
