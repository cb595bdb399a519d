/*
 * Damages Monster, NormalHuman and WoodenBox objects that this object's particles hit, and plays
 * their fireball hit effect when they have one.
 */
using UnityEngine;

public class LandBreathController : MonoBehaviour {

	bool isCollided = false;
	void  OnParticleCollision(GameObject other) {
		if(other.gameObject.tag.Equals("Monster") || other.gameObject.tag.Equals("NormalHuman") || other.gameObject.tag.Equals("WoodenBox") ){
			// In level 0, wooden boxes take FireBall damage instead of LandAttack damage.
			if(other.gameObject.tag.Equals("WoodenBox") && UserPrefs.currentLevel == 0){
				other.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.FireBall);
			}else{
				other.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.LandAttack);
			}
			if(other.GetComponent<FireballAfterEffect>()){
				other.GetComponent<FireballAfterEffect>().hitEffect();
			}
		}
	}
}
