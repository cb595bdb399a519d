/*
 * Subtracts damage by type and destroys the object once health reaches zero or less. Any type
 * other than FireBall counts as a land attack, so by default two fireballs or four land attacks
 * finish an enemy.
 */
using UnityEngine;

public class EnemyHealthController : MonoBehaviour {

	public float health = 100;
	public float fireBallDamage = 50;
	public float landAttackDamage = 25;

	public void reduceHealth(Variables.DamageType damageType){
		if(damageType == Variables.DamageType.FireBall){
			health -= fireBallDamage;
		}else{
			health -= landAttackDamage;
		}
		if(health <= 0){
			Destroy(gameObject);
		}
	}
}
