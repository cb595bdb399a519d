/*
 * Tracks what is inside the player's attack trigger and plays attack effects. Entering colliders
 * are appended to a list and the newest becomes the target; on exit, the list's last entry takes
 * over. A land attack damages the target only if it is a Monster or an Archer. The effect methods
 * send a sound state to GameManager and play a particle system.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerAttackController : MonoBehaviour {
	
	private GameObject target;
	/// <summary>
	/// Colliders are kept in entry order, so the last element is always the newest one still
	/// inside.
	/// </summary>
	private List<GameObject> targetsInRange = new List<GameObject>();
	public GameObject Target{
		get{ return target;}
	}
	private EventHandler handler;

	public ParticleSystem fireBallAfterEffect;
	public ParticleSystem fireBreath;
	public ParticleSystem weaponAfterEffect;
	
	void Start () {
		handler = GameObject.FindGameObjectWithTag("Hud").GetComponent<EventHandler>();
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// The target is the last collider to enter that is still in range.
	/// </summary>
	void OnTriggerEnter(Collider other){
		targetsInRange.Add(other.gameObject);
		target = other.gameObject;
	}

	void OnTriggerExit(Collider other){
		targetsInRange.Remove(other.gameObject);
		// For example, if A then B enter and B leaves, A becomes the target; if the list is empty,
		// the target is null.
		target = targetsInRange.Count > 0 ? targetsInRange[targetsInRange.Count - 1] : null;
		// The enemy health bar is hidden whenever any Monster or Archer leaves, even if another
		// one is still in range.
		if(other.gameObject.tag.Equals("Monster") || other.gameObject.tag.Equals("Archer")){
			handler.hideEnemyHealthBar();
		}
	}
	
	public void landAttack(){
		
		// Targets with any other tag, and a null target, take no damage.
		if(target != null){
			if(target.tag.Equals("Monster")){
				target.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.LandAttack);	
			}else if(target.tag.Equals("Archer")){	
				target.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.LandAttack);
			}
		
		}
	}
	
	public void throwFireBreath(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.FIREBREATHSOUND);
		fireBreath.Play();
	}
	
	public void hitEffect(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.FIREBALLHITSOUND);
		fireBallAfterEffect.Play();
		
	}
	
	public void weaponHitEffect(){
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.WEAPONHITSOUND);
		// The sound is sent on every hit, but the particle effect is not restarted while it is
		// still playing.
		if(!weaponAfterEffect.isPlaying){
		weaponAfterEffect.Play();
		}
	}
	public void FireBall(){
	}
}
