/*
 * Builds a whole level by hand into a fresh engine scene, then gives helpers that drive it.
 * ScreenPointOf finds where the main camera shows a world point, Tap feeds that point to Input for
 * one frame, and FlyFireBallToEnemy steps frames until a launched fireball reaches the enemy. The
 * constructor must run first, since the helpers read Camera.main, the fireball copy and the fields
 * it fills. Components find each other through the tags, names and references set here, so
 * renaming one can quietly break a lookup.
 */
using System.Linq;
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds one level's scene as the scene file would, in the engine stand-in: the Manager, the Hud,
/// the sound and analytics managers, the player dragon, the camera, the joystick, an enemy and a
/// finish line. Prefabs are taken out of the scene, as assets are. The start and the tests play on it.
/// </summary>
public class LevelScene {

	public GameObject Manager, Hud, Player, MainCamera, Joystick, Enemy, FinishLine;
	public Collider PlayerCollider, EnemyCollider;
	public PreviewingLevels Preview;

	public LevelScene(){
		// This must come first: it removes every object of the last scene and resets time, timers
		// and input, and each GameObject made after it joins the new scene.
		Engine.NewScene();

		// LookTowardsPlayer finds this object by the Player tag.
		Player = Make("Dragon", "Player", null);
		Player.transform.position = new Vector3(30, 0, 30);
		PlayerCollider = Player.AddComponent<Collider>();
		PlayerCollider.radius = 1;
		Animator animator = Player.AddComponent<Animator>();
		// The state names must equal the bool names other scripts set: DragonAnimationCotroller
		// sets firebreath or landBreath, and DragonController counts fly, fly-glide, takeoff and
		// firebreath as flying.
		animator.AddState("firebreath", new FireBreath());
		animator.AddState("fly", new Fly());
		animator.AddState("fly-glide", new Glide());
		animator.AddState("idle", new Idle());
		animator.AddState("landattack", new LandAttack());
		animator.AddState("landBreath", new LandBreath());
		animator.AddState("landing", new Landing());
		animator.AddState("takeoff", new TakeOff());
		animator.AddState("walk", new Walk());
		TapControl tapControl = Player.AddComponent<TapControl>();
		tapControl.dragonController = Player.AddComponent<DragonController>();
		tapControl.dragonAnimationController = Player.AddComponent<DragonAnimationCotroller>();
		tapControl.FirePosition = Make("FirePosition", null, Player).transform;
		tapControl.FirePosition.localPosition = new Vector3(0, 2, 2);
		// Engine.Prefab takes it out of the scene below, so it gets no frames of its own.
		// FlyFireBallToEnemy looks for a live copy named FireBall(Clone) and reads its Collider's
		// radius.
		tapControl.FireBall = Make("FireBall", null, null);
		tapControl.FireBall.AddComponent<FireballObject>();
		tapControl.FireBall.AddComponent<Rigidbody>();
		tapControl.FireBall.AddComponent<Collider>();
		Engine.Prefab(tapControl.FireBall);
		PlayerAttackController attack = Player.AddComponent<PlayerAttackController>();
		attack.fireBallAfterEffect = Effect("FireBallAfterEffect", Player);
		attack.fireBreath = Effect("FireBreath", Player);
		attack.fireBreath.gameObject.AddComponent<LandBreathController>();
		attack.weaponAfterEffect = Effect("WeaponAfterEffect", Player);
		PlayerController controller = Player.AddComponent<PlayerController>();
		controller.effectsController = Player.AddComponent<EffectsController>();
		controller.effectsController.runEffect = Effect("RunEffect", Player);
		controller.effectsController.waterEffect = Effect("WaterEffect", Player);
		controller.playerAnimation = Player.AddComponent<PlayerAnimation>();
		Player.AddComponent<PlayerPosition>();
		Player.AddComponent<HurdleHit>();
		Player.AddComponent<ObjectPickupScript>();
		Player.AddComponent<PlayerAI>();
		Make("AI", null, Player).AddComponent<AIRig>();
		Make("PickUpRange", null, Player).AddComponent<PlayerAIPickUp>();
		Make("LevelEnd", null, Player).transform.localPosition = new Vector3(0, 3, -6);
		Make("Body", null, Player).AddComponent<SkinnedMeshRenderer>().enabled = false;

		// Camera.main only returns an enabled Camera on an object tagged MainCamera, and
		// ScreenPointOf depends on it.
		MainCamera = Make("Main Camera", "MainCamera", null);
		MainCamera.transform.position = new Vector3(0, 10, -20);
		MainCamera.AddComponent<Camera>();
		MainCamera.AddComponent<SmoothFollow>();
		Make("spawnpos", null, Make("spawnPositions", "spawnPositions", null)).transform.rotation = Quaternion.Euler(0, 180, 0);
		Joystick = Make("Joystick", "Joystick", null);
		Joystick.AddComponent<EasyMobileJoystick>();
		Make("PointingArrowLevel1", null, null).AddComponent<MeshRenderer>();

		Enemy = Make("Monster", "Monster", null);
		Enemy.transform.position = new Vector3(0, 0, 40);
		EnemyCollider = Enemy.AddComponent<Collider>();
		EnemyCollider.radius = 1;
		Enemy.AddComponent<EnemyHealthController>();
		Enemy.AddComponent<FireballAfterEffect>().hitParticle = Effect("HitEffect", Enemy);
		Enemy.AddComponent<LookTowardsPlayer>();
		Enemy.AddComponent<Animator>();
		Enemy.AddComponent<Rigidbody>();
		Make("DragonPickUpTrigger", "DragonPickUpTrigger", Enemy).AddComponent<Collider>();
		Make("AI", null, Enemy).AddComponent<AIRig>().AI.IsActive = true;
		FinishLine = Make("FinishLine", null, null);
		FinishLine.AddComponent<FinsihLine>();

		GameManager gameManager = Make("GameManager", null, null).AddComponent<GameManager>();
		// There are exactly eight sources, one per SoundState value. ChangeState indexes this
		// array by the enum, so a shorter array would throw for the later states.
		gameManager.sounds = new AudioSource[8];
		for(int index = 0; index < gameManager.sounds.Length; index++){
			gameManager.sounds[index] = gameManager.gameObject.AddComponent<AudioSource>();
		}
		SoundManager soundManager = Make("SoundManager", null, null).AddComponent<SoundManager>();
		soundManager.runSound = soundManager.gameObject.AddComponent<AudioSource>();
		soundManager.walkSound = soundManager.gameObject.AddComponent<AudioSource>();
		Make("GAManager", null, null).AddComponent<GAManager>();

		Hud = Make("Hud", "Hud", null);
		UI<Text>("Score", Hud);
		UI<Image>("HealthBar", Hud);
		// EventHandler gathers the Text and Image components under Hud in Awake, which runs on the
		// first frame, so these must exist before any frame runs.
		Hud.AddComponent<EventHandler>().enemyHealthBar = UI<Image>("EnemyHealthBar", Hud).gameObject;

		GameObject canvas = Make("Canvas", null, null);
		Manager = Make("Manager", "Manager", null);
		Manager.AddComponent<Refrences>().Player = Player;
		GameOverManager gameOver = Manager.AddComponent<GameOverManager>();
		// Both result panels start hidden. Program reads levelCompletePanel.activeSelf to tell the
		// outcome.
		gameOver.levelCompletePanel = Make("LevelCompletePanel", null, canvas);
		gameOver.levelCompletePanel.SetActive(false);
		gameOver.levelFailedPanel = Make("LevelFailedPanel", null, canvas);
		gameOver.levelFailedPanel.SetActive(false);
		Manager.AddComponent<FadeInOut>();
		Manager.AddComponent<StarsPerLevel>();
		LevelsDevelopment levels = Manager.AddComponent<LevelsDevelopment>();
		GameObject level = Make("Level", null, null);
		Make("Target", null, level).transform.position = new Vector3(0, 20, 200);
		// One level object fills all 18 slots, matching the 18 level descriptions that come before
		// the free-mode one.
		levels.AllLevelsData = Enumerable.Repeat(level, 18).ToArray();
		levels.FreeModeData = Make("FreeMode", null, null);
		Make("Target", null, Make("Area", null, levels.FreeModeData)).transform.position = new Vector3(-100, 0, 200);
		// Prefab takes the object's whole hierarchy out of the scene, so it is called only after
		// the Target and Area children exist.
		Engine.Prefab(level);
		Engine.Prefab(levels.FreeModeData);

		Preview = Manager.AddComponent<PreviewingLevels>();
		Preview.SkipButton = Make("SkipButton", null, canvas);
		Preview.blackImage = UI<Image>("BlackImage", canvas).gameObject;
		Preview.controlsCanvas = Make("ControlsCanvas", null, canvas);
		UI<Text>("ControlsText", Preview.controlsCanvas);
		UI<Image>("ControlsImage", Preview.controlsCanvas);
		Preview.FlyPopup = Make("FlyPopup", null, canvas);
		UI<Text>("PopupText", Preview.FlyPopup);
		Preview.FlyPopup.SetActive(false);
		Preview.JoystickPopup = Make("JoystickPopup", null, canvas);
		Preview.Joystick = Joystick;
		Preview.TapToFirePopup = Make("TapToFirePopup", null, canvas);
		Preview.fireBreathPopup = Make("FireBreathPopup", null, canvas);
		Preview.levelDescriptionPanel = Make("LevelDescriptionPanel", null, canvas);
		Preview.levelDescriptionPanel.AddComponent<Animator>();
		Preview.DescriptionText = UI<Text>("DescriptionText", Preview.levelDescriptionPanel);
		Preview.frame = Make("Frame", null, canvas);
		Preview.FrameImage = UI<Image>("FrameImage", canvas);
		Preview.PointingFinger = UI<Image>("PointingFinger", canvas).gameObject.AddComponent<Animator>();
		Preview.joystickBackground = Make("JoystickBackground", null, Joystick).AddComponent<GUITexture>();
		Preview.joystickCursor = Make("JoystickCursor", null, Joystick).AddComponent<GUITexture>();
		Preview.AIPlayerDots = new Image[] { UI<Image>("AIDot1", canvas), UI<Image>("AIDot2", canvas) };
	}

	/// <summary>
	/// A null tag becomes Untagged. Parenting goes through the transform, so the child's
	/// activeInHierarchy follows its parent.
	/// </summary>
	static GameObject Make(string name, string tag, GameObject parent){
		GameObject made = new GameObject(name);
		made.tag = tag ?? "Untagged";
		if(parent != null){
			made.transform.parent = parent.transform;
		}
		return made;
	}

	static ParticleSystem Effect(string name, GameObject parent){
		return Make(name, null, parent).AddComponent<ParticleSystem>();
	}

	static T UI<T>(string name, GameObject parent) where T : Graphic {
		return Make(name, null, parent).AddComponent<T>();
	}

	/// <summary>
	/// The screen point at which the main camera sees a world position: ScreenPointToRay turned round.
	/// </summary>
	public Vector3 ScreenPointOf(Vector3 world){
		// This undoes ScreenPointToRay: it moves the point into camera space, divides x and y by
		// depth and by tan(fov/2), and scales x by height/width. Example: camera at (0, 10, -20)
		// with no rotation, enemy at (0, 0, 40) and fov 60 give local (0, -10, 60) and tan 0.577.
		// That yields x = width/2 and y ≈ 0.356 × height. The point must be in front of the
		// camera, because a local.z of zero or less gives an infinite or mirrored result.
		Camera camera = Camera.main;
		Vector3 local = Quaternion.Inverse(camera.transform.rotation) * (world - camera.transform.position);
		float tan = (float)System.Math.Tan(camera.fieldOfView * System.Math.PI / 360);
		return new Vector3((local.x / local.z / tan * Screen.height / Screen.width + 1) * Screen.width / 2, (local.y / local.z / tan + 1) * Screen.height / 2, 0);
	}

	/// <summary>
	/// A finger's tap at the screen point, held for one frame.
	/// </summary>
	public void Tap(Vector3 screenPoint){
		// Engine.Frame clears mouseButtonDown at the end of the frame, so the press lasts exactly
		// one frame.
		Input.mousePosition = screenPoint;
		Input.mouseButtonDown = true;
		Engine.Frame();
	}

	/// <summary>
	/// Runs frames while the fireball flies; when its path meets the enemy's collider, sends the
	/// contact as the engine would. Tells whether it hit.
	/// </summary>
	public bool FlyFireBallToEnemy(){
		// Find only sees active scene objects. With no fireball launched, the loop never runs and
		// the method returns false.
		GameObject fireBall = GameObject.Find("FireBall(Clone)");
		// The enemy's centre is read once and is not followed if the enemy moves.
		Vector3 center = Enemy.transform.position;
		while(fireBall){
			Vector3 from = fireBall.transform.position;
			Engine.Frame();
			Vector3 path = fireBall.transform.position - from;
			// This is the fraction along the frame's path of the point closest to the enemy's
			// centre, clamped to the path, so a pass between two frames still counts. Example:
			// starting at (0, 2, 30) and moving (0, 0, 2) gives 20/4 = 5, clamped to 1. That
			// closest point is 8.2 from the centre, more than the 1 + 0.5 radii needed.
			float along = Mathf.Clamp(Vector3.Dot(center - from, path) / Vector3.Dot(path, path), 0, 1);
			// The frame may have destroyed the fireball, so it is tested again before its collider
			// is read.
			if(fireBall && Vector3.Distance(from + path * along, center) <= EnemyCollider.radius + fireBall.GetComponent<Collider>().radius){
				// This stands in for the physics contact: the fireball's scripts get
				// OnCollisionEnter with the enemy's collider.
				fireBall.SendMessage("OnCollisionEnter", new Collision(EnemyCollider));
				return true;
			}
		}
		return false;
	}
}
