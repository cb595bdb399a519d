/*
 * Plays the assigned hit particle effect when asked.
 */
using UnityEngine;

public class FireballAfterEffect : MonoBehaviour {

	public ParticleSystem hitParticle;

	public void hitEffect(){
		hitParticle.Play();
	}
}
