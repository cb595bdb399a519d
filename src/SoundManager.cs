/*
 * A single shared instance that starts and stops the run and walk audio sources assigned to it.
 */
using UnityEngine;

public class SoundManager : SingeltonBase<SoundManager> {

	public AudioSource runSound;
	public AudioSource walkSound;

	public void playRunSound(){
		runSound.Play();
	}

	public void stopRunSound(){
		runSound.Stop();
	}

	public void playWalkSound(){
		walkSound.Play();
	}

	public void stopWalkSound(){
		walkSound.Stop();
	}
}
