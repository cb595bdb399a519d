/*
 * Covers the tilt tutorial trigger and screen. The trigger acts only on level index 0: it logs the
 * tilt event, enables tilting and the push and pull buttons, stops the run sound, pauses the
 * player's controller and animator, spawns the tutorial under uGUIMenus and disables its own box.
 * The screen stays after a tilt from 0.05 to 0.17, and destroyTilt closes it, logs success once
 * and re-enables the player.
 */
using UnityEngine;
using Xunit;

public class TutorialTests : SceneTest {

	[Fact]
	public void TiltTriggerPausesThePlayerAndShowsTheTiltTutorialOnTheFirstLevelOnly(){
		// Level 4 runs first as the case where nothing happens.
		foreach(int level in new[] { 4, 0 }){
			UserPrefs.currentLevel = level;
			LevelScene scene = new LevelScene();
			GameObject trigger = new GameObject("TiltTrigger");
			BoxCollider box = trigger.AddComponent<BoxCollider>();
			trigger.AddComponent<TiltTutorial>();
			Engine.Frame();
			SingeltonBase<SoundManager>.Instance.playRunSound();
			trigger.SendMessage("OnTriggerEnter", scene.PlayerCollider);
			bool shown = level == 0;
			Assert.Equal(shown, GameAnalytics.designEvents.Contains("Gameplay:Tutorial:Tilt1"));
			Assert.Equal(shown, scene.Player.GetComponent<PlayerController>().canTilt);
			EventHandler hud = scene.Hud.GetComponent<EventHandler>();
			Assert.Equal(shown, hud.canUsePullBtn && hud.canUsePushBtn);
			Assert.Equal(shown, !SingeltonBase<SoundManager>.Instance.runSound.isPlaying);
			Assert.Equal(shown, !scene.Player.GetComponent<PlayerController>().enabled && !scene.Player.GetComponent<Animator>().enabled);
			Assert.Equal(shown, GameObject.Find("uGUIMenus/TiltTutorial(Clone)") != null);
			Assert.Equal(shown, !box.enabled);
		}
	}

	[Fact]
	public void TiltingPastTheThresholdEndsTheTiltTutorialOnce(){
		LevelScene scene = new LevelScene();
		// The x tilt is 0.05 before the screen exists.
		Input.acceleration = new Vector3(0.05f, 0, 0);
		Engine.Frame();
		scene.Player.GetComponent<PlayerController>().enabled = false;
		scene.Player.GetComponent<Animator>().enabled = false;
		GameObject screen = new GameObject("TiltTutorial");
		screen.AddComponent<ButtonsFunctions>();
		Engine.Frame();
		Input.acceleration = new Vector3(0.17f, 0, 0);
		Engine.Frame();
		// Unity's bool conversion of an object is true until it is destroyed.
		Assert.True(screen);
		Assert.False(scene.Player.GetComponent<PlayerController>().enabled);

		Input.acceleration = new Vector3(-0.09f, 0, 0);
		screen.GetComponent<ButtonsFunctions>().destroyTilt();
		Engine.Frame();
		Assert.False(screen);
		// Exactly one success event is logged.
		Assert.Single(GameAnalytics.designEvents, "Gameplay:Tutorial:TiltSuccess");
		Assert.True(scene.Player.GetComponent<PlayerController>().enabled);
		Assert.True(scene.Player.GetComponent<Animator>().enabled);
	}
}
