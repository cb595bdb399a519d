using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for one level. The preview types the level's description and
/// hands over to play; a tap on the enemy breathes fire, the fireball flies to the enemy and hits it,
/// and the player crosses the finish line first.
/// </summary>
public class Program {

	static void Main(){
		UserPrefs.currentLevel = 4;
		LevelScene scene = new LevelScene();
		Engine.Run(6.6f);
		Console.WriteLine("Level description: " + scene.Preview.DescriptionText.text);

		scene.Tap(scene.ScreenPointOf(scene.Enemy.transform.position));
		Console.WriteLine("The tap started: " + scene.Player.GetComponent<DragonAnimationCotroller>().DragonAimation);
		scene.Player.SendMessage("throwFireBall");
		Console.WriteLine("The fireball hit the enemy: " + scene.FlyFireBallToEnemy());
		Console.WriteLine("Enemy health: " + scene.Enemy.GetComponent<EnemyHealthController>().health);

		scene.FinishLine.SendMessage("OnTriggerEnter", scene.PlayerCollider);
		Engine.Frame();
		Console.WriteLine(scene.Manager.GetComponent<GameOverManager>().levelCompletePanel.activeSelf ? "Level complete" : "Level failed");
	}
}
