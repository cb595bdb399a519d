using UnityEngine;

public class PlayerAttackController : MonoBehaviour {
	
	private GameObject target;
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
	/// Only the last collider to enter is tracked, and any exit clears it, even one for a different
	/// collider.
	/// </summary>
	void OnTriggerEnter(Collider other){
		target = other.gameObject;
	}

	void OnTriggerExit(Collider other){
		target = null;
		if(other.gameObject.tag.Equals("Monster") || other.gameObject.tag.Equals("Archer")){
			handler.hideEnemyHealthBar();
		}
	}
	
	/// <summary>
	/// Called from the attack animation; only Monster and Archer targets take damage.
	/// </summary>
	public void landAttack(){
		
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
		// Skips a restart while playing, so rapid hits do not reset the effect; the sound still
		// plays each time.
		if(!weaponAfterEffect.isPlaying){
		weaponAfterEffect.Play();
		}
	}
	public void FireBall(){
	}
}
