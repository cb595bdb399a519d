/*
 * Exercises race events by sending trigger and collision messages straight to scene objects:
 * finish order deciding win or loss, the slow-motion level-end camera, turning at walls after
 * completion, hurdle and water hits with their effects and sounds, and the wrong-way gate. Each
 * case builds a fresh level scene and advances the clock by set seconds to reach timed states.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest {

	[Fact]
	public void PlayerCrossingFirstWinsAfterAnAIItFails(){
		// Run twice: the player crossing alone wins, while an AI crossing first turns the player's
		// later crossing into a loss.
		foreach(bool aiFirst in new[] { false, true }){
			LevelScene scene = new LevelScene();
			GameOverManager gameOver = scene.Manager.GetComponent<GameOverManager>();
			Collider ai = Body("AIHorse", "AIHorses", Vector3.zero);
			Engine.Frame();
			// The sound state is preset to HITSOUND so a loss leaves it unchanged and a win
			// replaces it with AUDIENCECHEER.
			SingeltonBase<GameManager>.Instance.currentState = GameManager.SoundState.HITSOUND;
			if(aiFirst){
				scene.FinishLine.SendMessage("OnTriggerEnter", ai);
			}
			scene.FinishLine.SendMessage("OnTriggerEnter", scene.PlayerCollider);
			Engine.Run(0.52f);
			Assert.Equal(!aiFirst, gameOver.levelCompletePanel.activeSelf);
			Assert.Equal(aiFirst, gameOver.levelFailedPanel.activeSelf);
			Assert.Equal(!aiFirst, scene.Player.GetComponent<Animator>().GetBool("Jump"));
			Assert.Equal(aiFirst ? GameManager.SoundState.HITSOUND : GameManager.SoundState.AUDIENCECHEER, Sound);
			EventHandler hud = scene.Hud.GetComponent<EventHandler>();
			// Win or lose, the HUD fades to zero, the player is marked complete and the AI dots
			// are hidden.
			Assert.All(hud.Text.Cast<Graphic>().Concat(hud.Images), graphic => Assert.Equal(0, graphic.GetAlpha()));
			Assert.True(scene.Player.GetComponent<PlayerController>().LevelComplete);
			Assert.All(scene.Preview.AIPlayerDots, dot => Assert.False(dot.enabled));
		}
	}

	[Fact]
	public void LevelEndSlowsTimeAndGlidesTheCameraToThePlayersLevelEndPoint(){
		// PlayLevel runs 6.6 s, past the preview, so the follow camera is already on.
		LevelScene scene = PlayLevel();
		GameObject levelEnd = new GameObject("LevelEndTrigger");
		levelEnd.AddComponent<LevelEndEffect>();
		Engine.Run(0.3f);
		levelEnd.SendMessage("OnTriggerEnter", scene.PlayerCollider);
		SmoothFollow follow = scene.MainCamera.GetComponent<SmoothFollow>();
		Assert.False(follow.enabled);
		// Entering the trigger halves time scale and hands the camera off from following.
		Assert.Equal(0.5f, Time.timeScale);
		// After 1.5 s the camera sits at and faces along the player's LevelEnd child; 0.6 s later
		// following and normal time return.
		Engine.Run(1.5f);
		Transform point = scene.Player.transform.FindChild("LevelEnd");
		Assert.True(Vector3.Distance(scene.MainCamera.transform.position, point.position) < 0.01f);
		Assert.True(Vector3.Dot(scene.MainCamera.transform.forward, point.forward) > 0.9999f);
		Engine.Run(0.6f);
		Assert.True(follow.enabled);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CompletedPlayerTurnsAtWallsUntilItLeavesTheOuterWall(){
		LevelScene scene = new LevelScene();
		scene.Player.AddComponent<AutoRotator>();
		// Both walls sit at the origin; only the message decides which wall is touched.
		Collider outer = Body("Outer", "OuterWall", Vector3.zero), inner = Body("Inner", "InnerWall", Vector3.zero);
		Engine.Frame();
		// Before completion the outer wall has no effect and the spawn yaw of 180 holds.
		scene.Player.SendMessage("OnTriggerStay", outer);
		Engine.Run(1);
		Assert.Equal(180, scene.Player.transform.eulerAngles.y, 2);

		scene.Player.GetComponent<PlayerController>().LevelComplete = true;
		scene.Player.SendMessage("OnTriggerStay", outer);
		Engine.Run(4);
		// Precision 0 compares whole degrees: after completion the outer wall turns the player to
		// 135, the inner wall then back to 180.
		Assert.Equal(135, scene.Player.transform.eulerAngles.y, 0);
		scene.Player.SendMessage("OnTriggerStay", inner);
		Engine.Run(4);
		Assert.Equal(180, scene.Player.transform.eulerAngles.y, 0);
		scene.Player.SendMessage("OnTriggerStay", outer);
		// Staying in and then leaving the outer wall leaves yaw at 180 a second later.
		scene.Player.SendMessage("OnTriggerExit", outer);
		Engine.Run(1);
		Assert.Equal(180, scene.Player.transform.eulerAngles.y, 0);
	}

	[Fact]
	public void HurdlesAndWaterSlowThePlayerAndWaterChangesEffectsAndSounds(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		PlayerController player = scene.Player.GetComponent<PlayerController>();
		HurdleHit hurdle = scene.Player.GetComponent<HurdleHit>();
		Collider obstacle = Body("Hurdle", "JumpObstacle", Vector3.zero), water = Body("River", "Water", Vector3.zero);
		Rigidbody obstacleBody = obstacle.gameObject.AddComponent<Rigidbody>();
		obstacleBody.isKinematic = true;
		// A hurdle hit plays the hit sound, makes the hurdle's body non-kinematic and retags it
		// Untagged.
		scene.Player.SendMessage("OnCollisionEnter", new Collision(obstacle));
		Assert.Equal(GameManager.SoundState.HITSOUND, Sound);
		Assert.False(obstacleBody.isKinematic);
		Assert.Equal("Untagged", obstacle.tag);
		scene.Player.SendMessage("OnCollisionEnter", new Collision(water));
		scene.Player.SendMessage("OnCollisionEnter", new Collision(water));
		Assert.Equal(GameManager.SoundState.WATERSPLASHSOUND, Sound);
		scene.Player.SendMessage("OnCollisionEnter", new Collision(Body("AI", "AIHorses", Vector3.zero)));
		// These four hits in the same instant leave the speed at -2.25 and the count at 2; a water
		// hit 1.1 s later raises it to 3.
		Assert.Equal(-2.25f, player.translateSpeed);
		Assert.Equal(2, hurdle.HurdleFallCount);
		Engine.Run(1.1f);
		scene.Player.SendMessage("OnCollisionEnter", new Collision(water));
		Assert.Equal(3, hurdle.HurdleFallCount);

		SoundManager sounds = SingeltonBase<SoundManager>.Instance;
		sounds.playRunSound();
		sounds.playWalkSound();
		player.effectsController.EnableRunEffect();
		// Entering water shows the water effect and stops the run effect and both step sounds.
		scene.Player.SendMessage("OnCollisionStay", new Collision(water));
		Assert.True(player.effectsController.isOnWater && player.effectsController.waterEffect.isPlaying);
		Assert.False(player.effectsController.runEffect.isPlaying || sounds.runSound.isPlaying || sounds.walkSound.isPlaying);
		// After 0.3 s, staying in water no longer stops a run effect switched on again.
		Engine.Run(0.3f);
		player.effectsController.EnableRunEffect();
		scene.Player.SendMessage("OnCollisionStay", new Collision(water));
		Assert.True(player.effectsController.runEffect.isPlaying);

		// Leaving water plays the walk sound, or the run sound while the animator is in FastRun.
		scene.Player.SendMessage("OnCollisionExit", new Collision(water));
		Assert.False(player.effectsController.isOnWater || sounds.runSound.isPlaying);
		Assert.True(sounds.walkSound.isPlaying);
		Animator animator = scene.Player.GetComponent<Animator>();
		animator.AddState("FastRun");
		animator.SetBool("FastRun", true);
		Engine.Frame();
		scene.Player.SendMessage("OnCollisionExit", new Collision(water));
		Assert.True(sounds.runSound.isPlaying);
	}

	[Fact]
	public void WrongWayTurnsOffAndOnAsThePlayerCrosses(){
		LevelScene scene = new LevelScene();
		GameObject gate = new GameObject("Gate");
		gate.AddComponent<WrongWay>();
		Engine.Frame();
		PlayerController player = scene.Player.GetComponent<PlayerController>();
		player.PlayerOnWrongWay = true;
		// Records the flag after each crossing.
		bool[] seen = new bool[3];
		for(int crossing = 0; crossing < 3; crossing++){
			// The enemy enters before the player each time; starting from true, the expected
			// false, true, false shows exactly one net flip per crossing, so the enemy's entry
			// does not cancel the player's.
			gate.SendMessage("OnTriggerEnter", scene.EnemyCollider);
			gate.SendMessage("OnTriggerEnter", scene.PlayerCollider);
			seen[crossing] = player.PlayerOnWrongWay;
		}
		Assert.Equal(new[] { false, true, false }, seen);
	}
}
