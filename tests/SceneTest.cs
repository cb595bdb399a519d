using UnityEngine;
using Xunit;

// The engine stand-in holds one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on level 5 (currentLevel 4) in single-player mode with mount 0 and no
/// upgrades, then builds the scene of example/.
/// </summary>
public abstract class SceneTest {

	protected SceneTest(){
		UserPrefs.currentLevel = 4;
		UserPrefs.currentPlayer = 0;
		Variables.currentModeType = Variables.ModeType.SinglePlayerMode;
		Constants.HorseIndex = 0;
		UserPrefs.Item1Stamina = UserPrefs.Item4Stamina = UserPrefs.Item2Jump = 0;
		GameAnalytics.designEvents.Clear();
		Engine.NewScene();
	}

	// The scene after its preview, in play.
	protected static LevelScene PlayLevel(){
		LevelScene scene = new LevelScene();
		Engine.Run(6.6f);
		return scene;
	}

	protected static Collider Body(string name, string tag, Vector3 position){
		GameObject body = new GameObject(name);
		body.tag = tag;
		body.transform.position = position;
		return body.AddComponent<Collider>();
	}

	protected static GameManager.SoundState Sound { get { return SingeltonBase<GameManager>.Instance.currentState; } }
}
