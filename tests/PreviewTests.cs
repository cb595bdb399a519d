/*
 * Builds a level scene and steps its clock through the preview into play, checking the start
 * event, fades, the typed description, camera aim and zoom, and the hand-over that enables
 * controls. Free mode, skipping, which level data is instantiated and where the player spawns are
 * checked from fresh scenes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PreviewTests : SceneTest {

	[Fact]
	public void PreviewTypesTheDescriptionTurnsToTheTargetThenHandsOverToPlay(){
		LevelScene scene = new LevelScene();
		PreviewingLevels preview = scene.Preview;
		Camera camera = scene.MainCamera.GetComponent<Camera>();
		Engine.Frame();
		// The event carries currentLevel + 1, so level index 4 reports 5.
		Assert.Equal(new[] { "GamePlay:LevelStart5" }, GameAnalytics.designEvents);
		Assert.Equal(0, preview.controlsTexts[0].GetAlpha());
		Assert.Equal(0, preview.blackImage.GetComponent<Image>().GetAlpha());

		// At 0.7 s the follow camera is off, the description panel is animating and fog is
		// cleared.
		Engine.Run(0.7f);
		Assert.False(camera.GetComponent<SmoothFollow>().enabled);
		Assert.True(preview.levelDescriptionPanel.GetComponent<Animator>().GetBool("LevelDescription"));
		Assert.Equal(0, RenderSettings.fogDensity);
		int typed = preview.DescriptionText.text.Length;
		Engine.Frame();
		// The description grows by one character per frame.
		Assert.Equal(typed + 1, preview.DescriptionText.text.Length);

		// At 5.6 s the whole description for index 4 is shown, the camera faces (0,20,200) within
		// about 0.8 degrees and is zoomed to 5–6 degrees, but play has not started.
		Engine.Run(4.9f);
		Assert.Equal(Constants.LEVEL_DESCRIPTION[4], preview.DescriptionText.text);
		Vector3 toTarget = (new Vector3(0, 20, 200) - camera.transform.position).normalized;
		Assert.True(Vector3.Dot(camera.transform.forward, toTarget) > 0.9999f);
		Assert.InRange(camera.fieldOfView, 5, 6);
		Assert.False(scene.Manager.GetComponent<StarsPerLevel>().GameStarted);

		// At 5.7 s play starts and tap control is on, while the player mesh is still hidden.
		Engine.Run(0.1f);
		Assert.True(scene.Manager.GetComponent<StarsPerLevel>().GameStarted);
		Assert.True(scene.Player.GetComponent<TapControl>().enabled);
		Assert.False(scene.Player.GetComponentInChildren<SkinnedMeshRenderer>().enabled);

		// By 7.0 s fog, the 60-degree view, HUD and control graphics, the joystick and the follow
		// camera are all restored.
		Engine.Run(1.3f);
		Assert.True(scene.Player.GetComponentInChildren<SkinnedMeshRenderer>().enabled);
		Assert.True(camera.GetComponent<SmoothFollow>().enabled);
		Assert.Equal(0.002f, RenderSettings.fogDensity);
		Assert.Equal(60, camera.fieldOfView);
		Assert.Equal(1, scene.Hud.GetComponent<EventHandler>().Text[0].GetAlpha());
		Assert.Equal(1, preview.controlsImages[0].GetAlpha());
		Assert.True(scene.Joystick.GetComponent<EasyMobileJoystick>().enableJoyStick);
		Assert.True(preview.joystickBackground.enabled);
		Assert.False(preview.FlyPopup.activeSelf);
	}

	[Fact]
	public void FreeModePreviewTargetsTheNestedPointAndSkipLeadsToTheDragTutorials(){
		// Free mode uses description 18 and the same target for both levels.
		Variables.currentModeType = Variables.ModeType.FREEMODE;
		foreach(int level in new[] { 0, 1 }){
			UserPrefs.currentLevel = level;
			LevelScene scene = new LevelScene();
			Engine.Run(1);
			// The expected text comes second, so this checks that what has been typed after 1 s is
			// a prefix of description 18.
			Assert.StartsWith(scene.Preview.DescriptionText.text, Constants.LEVEL_DESCRIPTION[18]);
			Vector3 toTarget = (new Vector3(-100, 0, 200) - scene.MainCamera.transform.position).normalized;
			Assert.True(Vector3.Dot(scene.MainCamera.transform.forward, toTarget) > 0.9999f);

			// Skipping starts play at once and stops the typing; the text is unchanged 1.5 s
			// later.
			scene.Preview.SwitchToGamePlay();
			string typed = scene.Preview.DescriptionText.text;
			Assert.True(scene.Manager.GetComponent<StarsPerLevel>().GameStarted);
			Engine.Run(1.5f);
			Assert.Equal(typed, scene.Preview.DescriptionText.text);
			// Instead of enabling controls, a drag tutorial is shown: up to fly on level 0, down
			// to land on level 1.
			Assert.False(scene.Player.GetComponent<TapControl>().enabled);
			Assert.False(scene.Joystick.GetComponent<EasyMobileJoystick>().enableJoyStick);
			Assert.False(scene.Preview.joystickCursor.enabled);
			Assert.True(scene.Preview.FlyPopup.activeSelf);
			Assert.Equal(level == 0 ? "Drag up to fly" : "Drag down to land", scene.Preview.FlyPopup.GetComponentInChildren<Text>().text);
			Assert.True(scene.Preview.PointingFinger.GetBool(level == 0 ? "GoUp" : "GoDown"));
		}
	}

	[Fact]
	public void LevelDataIsTheCurrentLevelsOrTheFreeModesAtTheOrigin(){
		LevelScene scene = new LevelScene();
		LevelsDevelopment levels = scene.Manager.GetComponent<LevelsDevelopment>();
		// Slot 4 matches currentLevel 4, so the instance created from it is named "Level5(Clone)".
		levels.AllLevelsData[4] = new GameObject("Level5");
		Engine.Prefab(levels.AllLevelsData[4]);
		Engine.Frame();
		Assert.Equal("Level5(Clone)", levels.CurrentLevelData.name);
		Assert.Equal(Vector3.zero, levels.CurrentLevelData.transform.position);

		// Free mode ignores the level list; its data holds a grandchild at (-100,0,200), the same
		// point the free-mode preview faces.
		Variables.currentModeType = Variables.ModeType.FREEMODE;
		scene = new LevelScene();
		Engine.Frame();
		levels = scene.Manager.GetComponent<LevelsDevelopment>();
		Assert.Equal("FreeMode(Clone)", levels.CurrentLevelData.name);
		Assert.Equal(new Vector3(-100, 0, 200), levels.CurrentLevelData.transform.GetChild(0).GetChild(0).position);
	}

	[Fact]
	public void PlayerSpawnsAtTheSpawnPoint(){
		LevelScene scene = new LevelScene();
		Engine.Frame();
		Assert.Equal(Vector3.zero, scene.Player.transform.position);
		// Yaw is compared to 3 decimal places.
		Assert.Equal(180, scene.Player.transform.eulerAngles.y, 3);
	}
}
