/*
 * Tests the dragon's fire attacks: the taps that aim them, the fireball's spawn point, speed and
 * lifetime, what a ball does to each surface it strikes, and the damage, particles and sounds of
 * land attacks and breath. Scenes come from new LevelScene, or PlayLevel where taps must work;
 * animation events and contact messages are sent by name, and time is stepped with Engine.Frame
 * and Engine.Run. Static settings such as UserPrefs.currentLevel, Constants.HorseIndex and
 * Variables.currentModeType are set before the step they must affect.
 */
using UnityEngine;
using Xunit;

public class FireTests : SceneTest {

	/// <summary>
	/// Runs one frame after the throw so the new ball takes a single step; the speed test measures
	/// speed from that one step.
	/// </summary>
	static GameObject Throw(LevelScene scene){
		scene.Player.SendMessage("throwFireBall");
		Engine.Frame();
		return GameObject.Find("FireBall(Clone)");
	}

	[Fact]
	public void TapOnTheEnemyBreathesFireOnLandOrInTheAirAndThrowsTheFireBallAtIt(){
		LevelScene scene = PlayLevel();
		Animator animator = scene.Player.GetComponent<Animator>();
		scene.Tap(scene.ScreenPointOf(scene.Enemy.transform.position));
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("landBreath"));

		animator.SetBool("idle", true);
		Engine.Frame();
		animator.SetBool("fly", true);
		Engine.Frame();
		scene.Tap(scene.ScreenPointOf(scene.Enemy.transform.position));
		Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("firebreath"));
		// A tap in the joystick corner before the animation event keeps the aim on the enemy.
		scene.Tap(new Vector3(100, 100, 0));

		scene.Player.SendMessage("throwFireBall");
		Assert.Equal(GameManager.SoundState.FIREBALLSOUND, Sound);
		GameObject fireBall = GameObject.Find("FireBall(Clone)");
		Assert.Equal(scene.Player.GetComponent<TapControl>().FirePosition.position, fireBall.transform.position);
		// The aim point lies about one unit from the enemy's position rather than on it, so the
		// check allows 0.99 to 1.01.
		Assert.InRange(Vector3.Distance(fireBall.GetComponent<FireballObject>().TargetPosition, scene.Enemy.transform.position), 0.99f, 1.01f);
		// A throw on this level logs no Tutorial:TapToFire event; the next test shows that level 0
		// does.
		Assert.DoesNotContain("Tutorial:TapToFire", GameAnalytics.designEvents);
	}

	[Fact]
	public void TapInTheJoystickCornerOutOfRangeOnAvoidTouchOrOnTheFirstLevelsDoesNothing(){
		LevelScene scene = PlayLevel();
		Animator animator = scene.Player.GetComponent<Animator>();
		// With Screen at 1280 by 720, middle is the centre and corner is the joystick corner of
		// the previous test.
		Vector3 corner = new Vector3(100, 100, 0), middle = new Vector3(640, 360, 0);
		Ray ray = Camera.main.ScreenPointToRay(corner);
		scene.Enemy.transform.position = ray.origin + ray.direction * 30;
		scene.Tap(corner);
		ray = Camera.main.ScreenPointToRay(middle);
		scene.Enemy.transform.position = ray.origin + ray.direction * 600;
		scene.Tap(middle);
		scene.Enemy.transform.position = ray.origin + ray.direction * 30;
		scene.Enemy.tag = "AvoidTouch";
		scene.Tap(middle);
		Assert.False(animator.GetBool("landBreath"));
		scene.Enemy.tag = "Monster";
		// The Monster tag at the same thirty units does start landBreath, which shows that thirty
		// units is in range and that each earlier tap failed for the reason it tests.
		scene.Tap(middle);
		Assert.True(animator.GetBool("landBreath"));

		UserPrefs.currentLevel = 0;
		scene = PlayLevel();
		scene.Tap(scene.ScreenPointOf(scene.Enemy.transform.position));
		Assert.False(scene.Player.GetComponent<Animator>().GetBool("landBreath"));
		// The tutorial turns tap control on later on this level.
		scene.Player.GetComponent<TapControl>().enabled = true;
		Engine.Frame();
		scene.Player.SendMessage("throwFireBall");
		Assert.Contains("Tutorial:TapToFire", GameAnalytics.designEvents);
		scene.Player.GetComponent<TapControl>().DisbaleTapToFirePopUp();
		Assert.False(scene.Preview.TapToFirePopup.activeSelf);
	}

	[Fact]
	public void FireBallFliesToTheEnemyAndHurtsIt(){
		LevelScene scene = PlayLevel();
		scene.Tap(scene.ScreenPointOf(scene.Enemy.transform.position));
		scene.Player.SendMessage("throwFireBall");
		Assert.True(scene.FlyFireBallToEnemy());
		Assert.Equal(50, scene.Enemy.GetComponent<EnemyHealthController>().health);
		Assert.Equal(GameManager.SoundState.EXPLOSIONSOUND, Sound);
		// Resources.Load names each placeholder after its path and Instantiate appends (Clone), so
		// effects are found as Effects/Name(Clone).
		Assert.NotNull(GameObject.Find("Effects/Explosion(Clone)"));
		Assert.NotNull(GameObject.Find("Effects/BlackGroundEffect(Clone)"));
		// The ball outlives its hit: it is still there after 0.1 seconds and gone by 0.3, so its
		// delayed removal falls between the two.
		Engine.Run(0.1f);
		Assert.NotNull(GameObject.Find("FireBall(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("FireBall(Clone)"));
	}

	[Fact]
	public void FireBallSpeedIsTheMountsBasePlusFiveAStaminaPoint(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		// Mount 3 pairs with Item4Stamina, and two points must give speed 90, or 1.8 units after
		// the one frame; mount 0 with four Item1Stamina points must give 160, or 3.2 units.
		Constants.HorseIndex = 3;
		UserPrefs.Item4Stamina = 2;
		Vector3 start = scene.Player.GetComponent<TapControl>().FirePosition.position;
		Assert.Equal(90 * 0.02f, Vector3.Distance(start, Throw(scene).transform.position), 3);
		Object.Destroy(GameObject.Find("FireBall(Clone)"));
		Constants.HorseIndex = 0;
		UserPrefs.Item1Stamina = 4;
		Assert.Equal(160 * 0.02f, Vector3.Distance(start, Throw(scene).transform.position), 3);
	}

	[Fact]
	public void FireBallOnOtherSurfaces(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		Collider dragon = Body("AIDragon", "AIDragon", new Vector3(0, 50, 0));
		ParticleSystem dragonHit = dragon.gameObject.AddComponent<FireballAfterEffect>().hitParticle = dragon.gameObject.AddComponent<ParticleSystem>();
		dragon.gameObject.AddComponent<EnemyHealthController>();
		GameObject fireBall = Throw(scene);
		fireBall.SendMessage("OnCollisionEnter", new Collision(dragon));
		Assert.True(dragonHit.isPlaying);
		Assert.Equal(50, dragon.GetComponent<EnemyHealthController>().health);
		Engine.Frame();
		// Object's implicit bool turns false once the ball is destroyed, so this checks that the
		// ball is gone one frame after the hit.
		Assert.False(fireBall);

		Collider rock = Body("Rock", "Untagged", new Vector3(0, 50, 0));
		fireBall = Throw(scene);
		fireBall.SendMessage("OnCollisionEnter", new Collision(rock));
		Assert.Equal(GameManager.SoundState.EXPLOSIONSOUND, Sound);
		Assert.NotNull(GameObject.Find("Effects/RockExplosionEffect(Clone)"));
		// Sound still reading HITSOUND after the same ball strikes the rock again shows that the
		// second strike played no explosion sound.
		SingeltonBase<GameManager>.Instance.currentState = GameManager.SoundState.HITSOUND;
		fireBall.SendMessage("OnCollisionEnter", new Collision(rock));
		Assert.Equal(GameManager.SoundState.HITSOUND, Sound);
		Engine.Frame();
		Assert.False(fireBall);

		Body("Box", "WoodenBox", scene.Player.GetComponent<TapControl>().FirePosition.position + new Vector3(0, 0, -5)).gameObject.AddComponent<EnemyHealthController>();
		Collider house = Body("House", "House", new Vector3(0, 50, 0));
		fireBall = Throw(scene);
		fireBall.SendMessage("OnCollisionEnter", new Collision(house));
		Assert.NotNull(GameObject.Find("Effects/HouseExplosionEffect(Clone)"));
		Engine.Run(0.6f);
		Assert.True(fireBall);
		Engine.Run(0.2f);
		Assert.False(fireBall);

		fireBall = Throw(scene);
		// A ball that hits nothing must still exist 4.9 seconds after the frame in Throw and be
		// gone 0.2 seconds later, a lifetime of about five seconds.
		Engine.Run(4.9f);
		Assert.True(fireBall);
		Engine.Run(0.2f);
		Assert.False(fireBall);
	}

	[Fact]
	public void VillagersRunWhenTheFireBallHitsTheirLevelsGroundOnce(){
		// Each case is level, mode, ground tag and whether the villager runs; level 5 runs on
		// CastleGround in FREEMODE but not in SinglePlayerMode, and level 3 runs on ground only in
		// SinglePlayerMode, so the ground that counts depends on both.
		var cases = new[] {
			(8, Variables.ModeType.SinglePlayerMode, "CastleGround", true), (17, Variables.ModeType.SinglePlayerMode, "CastleGround", true),
			(5, Variables.ModeType.FREEMODE, "CastleGround", true), (5, Variables.ModeType.SinglePlayerMode, "CastleGround", false),
			(2, Variables.ModeType.SinglePlayerMode, "ground", true), (3, Variables.ModeType.SinglePlayerMode, "ground", true),
			(3, Variables.ModeType.FREEMODE, "ground", false), (8, Variables.ModeType.SinglePlayerMode, "ground", false)
		};
		foreach((int level, Variables.ModeType mode, string ground, bool runs) in cases){
			UserPrefs.currentLevel = level;
			Variables.currentModeType = mode;
			LevelScene scene = new LevelScene();
			Animator villager = Body("Villager", "NormalHuman", new Vector3(0, 0, 80)).gameObject.AddComponent<Animator>();
			Collider floor = Body("Ground", ground, new Vector3(0, -50, 0));
			Engine.Frame();
			Throw(scene).SendMessage("OnCollisionEnter", new Collision(floor));
			Assert.Equal(runs, villager.GetBool("run"));
			// After run is cleared, a second ball on the same ground must not set it again, so
			// villagers run only on the first hit.
			villager.SetBool("run", false);
			Throw(scene).SendMessage("OnCollisionEnter", new Collision(floor));
			Assert.False(villager.GetBool("run"));
		}
	}

	[Fact]
	public void LandAttackHurtsMonstersAndArchersAndTheAttackEffectsPlay(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		EnemyHealthController health = scene.Enemy.GetComponent<EnemyHealthController>();
		scene.Player.SendMessage("OnTriggerEnter", scene.EnemyCollider);
		scene.Player.SendMessage("landAttack");
		Assert.Equal(75, health.health);
		scene.Player.SendMessage("OnTriggerExit", scene.EnemyCollider);
		Assert.False(scene.Hud.GetComponent<EventHandler>().enemyHealthBar.activeSelf);
		scene.Player.SendMessage("landAttack");
		scene.Enemy.tag = "WoodenBox";
		scene.Player.SendMessage("OnTriggerEnter", scene.EnemyCollider);
		scene.Player.SendMessage("landAttack");
		// No new OnTriggerEnter comes first: the object that entered with the WoodenBox tag is now
		// an Archer, so its tag is read when the attack lands.
		scene.Enemy.tag = "Archer";
		scene.Player.SendMessage("landAttack");
		Assert.Equal(50, health.health);

		PlayerAttackController attack = scene.Player.GetComponent<PlayerAttackController>();
		scene.Player.SendMessage("throwFireBreath");
		Assert.True(attack.fireBreath.isPlaying);
		Assert.Equal(GameManager.SoundState.FIREBREATHSOUND, Sound);
		scene.Player.SendMessage("hitEffect");
		Assert.True(attack.fireBallAfterEffect.isPlaying);
		Assert.Equal(GameManager.SoundState.FIREBALLHITSOUND, Sound);
		scene.Player.SendMessage("weaponHitEffect");
		Assert.True(attack.weaponAfterEffect.isPlaying);
		Assert.Equal(GameManager.SoundState.WEAPONHITSOUND, Sound);
	}

	[Fact]
	public void LandBreathHurtsWhatItTouchesAndBoxesMoreOnTheFirstLevel(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		GameObject breath = scene.Player.transform.FindChild("FireBreath").gameObject;
		breath.SendMessage("OnParticleCollision", scene.Enemy);
		Assert.Equal(75, scene.Enemy.GetComponent<EnemyHealthController>().health);
		Assert.True(scene.Enemy.GetComponent<FireballAfterEffect>().hitParticle.isPlaying);

		EnemyHealthController box = Body("Box", "WoodenBox", Vector3.zero).gameObject.AddComponent<EnemyHealthController>();
		breath.SendMessage("OnParticleCollision", box.gameObject);
		Assert.Equal(75, box.health);
		// currentLevel changes after the scene is built and still takes effect, so it is read at
		// each collision; at level 0 one more collision takes the box from 75 to 25, a drop of 50.
		UserPrefs.currentLevel = 0;
		breath.SendMessage("OnParticleCollision", box.gameObject);
		Assert.Equal(25, box.health);
	}
}
