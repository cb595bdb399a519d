/*
 * Fireball projectile that aims at a target point, flies straight there and reacts when it hits
 * something. Awake schedules its destruction after 5 seconds and makes it pass through the Player
 * collider. Start turns it toward TargetPosition and picks a speed from the selected horse and its
 * stamina, and Update then moves it forward every frame. On collision it damages dragons and
 * enemy-tagged objects, spawns explosion effects once, and on some levels sets the shared villager
 * running-mode flag on PreviewingLevels.
 */
using UnityEngine;

public class FireballObject : MonoBehaviour
{
	/// <summary>
	/// Read only in Start, so it has to be assigned right after instantiation, before the first
	/// frame; if it is left unset, the fireball aims at the world origin.
	/// </summary>
	[HideInInspector]
		public Vector3 TargetPosition;

		Rigidbody model_rigidbody;
		Vector3 position;
		Quaternion rotation;
		/// <summary>
		/// Set by the first collision that spawns explosion effects, so later contacts during a
		/// delayed destroy do not spawn them again.
		/// </summary>
		bool isCollided;
		GameOverManager gameOverObj;
		PreviewingLevels previewingLevels;
		int boxCount=0;
		Refrences refObj;
		/// <summary>
		/// Starts at 0, and Start only adds to it for HorseIndex 0 to 4; any other index leaves the
		/// fireball still until its 5-second lifetime ends.
		/// </summary>
		float translateSpeed;
		
		void Awake()
		{
			// Lifetime cap, so a fireball that hits nothing is still removed.
			Destroy(this.gameObject,5f);
			refObj=GameObject.FindWithTag ("Manager").GetComponent<Refrences>();
			
			Physics.IgnoreCollision(GetComponent<Collider>(),GameObject.FindGameObjectWithTag("Player").GetComponent<Collider>(),true);
			
			previewingLevels = GameObject.FindWithTag ("Manager").GetComponent<PreviewingLevels> ();	
			this.transform.localEulerAngles = new Vector3 (-90f, 0f, 0f);
			model_rigidbody = GetComponent<Rigidbody> ();
		}

		void Start ()
		{
			gameOverObj = GameObject.FindWithTag ("Manager").GetComponent<GameOverManager> ();
			
			position = TargetPosition - transform.position;
			rotation = Quaternion.LookRotation (position);
			transform.rotation = rotation;
			transform.LookAt (TargetPosition);
			// For example, HorseIndex 1 with Item2Stamina 4 gives 120 + 4 * 5 = 140 units per
			// second.
			if (Constants.HorseIndex == 0) {
				translateSpeed += (140 + UserPrefs.Item1Stamina * 5);
			}
			else if (Constants.HorseIndex == 1) {
				translateSpeed += (120 + UserPrefs.Item2Stamina * 5);
			}
			else if (Constants.HorseIndex == 2) {
				translateSpeed += (100 + UserPrefs.Item3Stamina * 5);
			}
			else if (Constants.HorseIndex == 3) {
				translateSpeed += (80 + UserPrefs.Item4Stamina * 5);
			}
			else if (Constants.HorseIndex == 4) {
				translateSpeed += (60 + UserPrefs.Item5Stamina * 5);
			}
			
		}
		
		void Update ()
		{
				// Scaled by deltaTime, so the speed is per second and does not depend on frame
				// rate.
				transform.position += (transform.forward * Time.deltaTime * translateSpeed);
		}
		
		void OnCollisionEnter (Collision collision)
		{
			bool flameHit = true;
//					Detects Gameobject on collision with other object and reduce particular type of damage from the other object

			Collider[] cols = Physics.OverlapSphere (transform.position, 8f);

				// Scans an 8-unit radius rather than just the hit object; a Monster, Archer,
				// NormalHuman, WoodenBox or Fence nearby gives a 0.7-second delayed destroy and
				// clears flameHit.
				for (int i = 0; i < cols.Length; i++)
				{
					if (cols[i].gameObject.tag.Equals("Monster") || cols[i].gameObject.tag.Equals("Archer") || cols[i].gameObject.tag.Equals("NormalHuman")
						|| cols[i].gameObject.CompareTag("WoodenBox") || cols[i].gameObject.name.Contains("Fence"))
				
					{
						Destroy (gameObject, 0.7f);
						flameHit = false;
					}
				}
			
					// Dragon hits play the dragon's own hit effect and remove the fireball at
					// once, skipping the generic explosion branch.
					if (collision.gameObject.tag.Equals ("AIDragon")) {
//				Lower the Health of AI Dragon on Collision
							collision.gameObject.GetComponent<FireballAfterEffect> ().hitEffect ();
							collision.gameObject.GetComponent<EnemyHealthController> ().reduceHealth (Variables.DamageType.FireBall);
							Destroy (gameObject);
				} else if (!isCollided && (!collision.gameObject.tag.Equals ("Weapon") && !collision.gameObject.name.Contains ("FireBallAI"))) {
//					Instantiate Fireball Explosion Prefab and instantiate black ground effects on collision
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.EXPLOSIONSOUND);
							// Hits on Weapon or FireBallAI objects get no effects here.
							isCollided = true;
							Instantiate (Resources.Load ("Effects/Explosion"), transform.position, Quaternion.identity);
							GameObject ObjLoad = (GameObject)Resources.Load ("Effects/BlackGroundEffect");
							Instantiate (ObjLoad, transform.position, ObjLoad.transform.rotation);
							// Surface-specific extras are added on top of the generic explosion
							// and cleaned up after 4 seconds.
							if (collision.gameObject.name.Contains ("Rock") || collision.gameObject.CompareTag ("mountain")) {
							
									Destroy (Instantiate (Resources.Load ("Effects/RockExplosionEffect"), transform.position, Quaternion.identity), 4f);
							

				} else if (collision.gameObject.CompareTag ("Walls")) {
//						Instantiate extra Wall effects on collision with Wall
									Destroy (Instantiate (Resources.Load ("Effects/WallExplosionEffect"), transform.position, Quaternion.identity), 4f);
							
				} else if (collision.gameObject.CompareTag ("House")) {
//						Instantiate extra House effects on collision with House
									Destroy (Instantiate (Resources.Load ("Effects/HouseExplosionEffect"), transform.position, Quaternion.identity), 4f);
							}
				}
			// Each of these tags is expected to carry an EnemyHealthController.
			if (collision.gameObject.tag.Equals ("Monster") || collision.gameObject.tag.Equals ("Archer") || collision.gameObject.tag.Equals ("NormalHuman") || collision.gameObject.CompareTag ("WoodenBox")) {
//					Lower the Health of Enemy Type Objects on Collision

					collision.gameObject.GetComponent<EnemyHealthController>().reduceHealth(Variables.DamageType.FireBall);
							
			}
		
				if (collision.gameObject.tag.Equals ("Monster") || collision.gameObject.tag.Equals ("Archer") || collision.gameObject.tag.Equals ("NormalHuman")) {
//					Destroys instantiated Object after collision
						Destroy (gameObject, 0.2f);
				
				}

				// With no target near the impact point, the fireball is removed immediately.
				if (flameHit) {
//						Destroys instantiated Object after collision in Flame Inside Area
					Destroy (gameObject);		
				}
				
				// Because RunningModeVillagers is set before the call, only the first qualifying
				// fireball starts the running mode.
				if (collision.gameObject.CompareTag ("CastleGround") && !previewingLevels.RunningModeVillagers && (UserPrefs.currentLevel == 8|| UserPrefs.currentLevel==17 || Variables.currentModeType == Variables.ModeType.FREEMODE)) {
//					Instantiate Runningmode of villagers on collision with CastleGround at Specific stage

			previewingLevels.RunningModeVillagers = true;
			refObj.HumansRunningMode ();
		} else if (collision.gameObject.CompareTag ("ground") && !previewingLevels.RunningModeVillagers && (UserPrefs.currentLevel == 2||(UserPrefs.currentLevel==3&& Variables.currentModeType==Variables.ModeType.SinglePlayerMode))) {
//					Instantiate Runningmode of villagers on collision with ground at Specific stage
			previewingLevels.RunningModeVillagers = true;
			refObj.HumansRunningMode ();
		}
		}
		
		void Complete ()
		{
		
		
		}

}
