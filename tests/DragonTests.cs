/*
 * Tests the dragon's animator states and its pickup of enemies in scenes stepped by hand with
 * Engine.Frame and Engine.Run, with contact messages sent by name through SendMessage. Each test
 * builds a bare Animator holding one state behaviour or a LevelScene, sets animator bools and
 * static settings before stepping time, then asserts on bools, speed, parenting, enabled flags and
 * health.
 */
using System.Collections.Generic;
using System.Linq;
using RAIN.Core;
using UnityEngine;
using Xunit;

public class DragonTests : SceneTest {

	[Fact]
	public void EnteringEachStateClearsTheFlagsItLists(){
		// Every bool a state might clear; the bools still true after the frame are joined in this
		// array's order, so each expected string below must list its flags in that order.
		string[] flags = { "walk", "fly", "idle", "firebreath", "fly-glide", "landattack", "takeoff", "landing", "landBreath", "FlyAttack", "LevelCompletionBreath" };
		// The flags that each state leaves set.
		var kept = new Dictionary<StateMachineBehaviour, string> {
			{ new FireBreath(), "firebreath landBreath FlyAttack LevelCompletionBreath" }, { new Fly(), "fly landBreath" },
			{ new Glide(), "landing landBreath FlyAttack LevelCompletionBreath" }, { new Idle(), "idle FlyAttack LevelCompletionBreath" },
			{ new LandAttack(), "landattack landing landBreath FlyAttack LevelCompletionBreath" },
			{ new LandBreath(), "idle landBreath FlyAttack LevelCompletionBreath" },
			{ new Landing(), "firebreath landing landBreath FlyAttack LevelCompletionBreath" },
			{ new TakeOff(), "takeoff landing landBreath FlyAttack LevelCompletionBreath" }, { new Walk(), "walk landBreath FlyAttack LevelCompletionBreath" }
		};
		foreach(KeyValuePair<StateMachineBehaviour, string> state in kept){
			Animator animator = new GameObject("Dragon").AddComponent<Animator>();
			// The behaviour sits under the state name "entered", and that bool is set along with
			// every flag, so the state is entered with all flags already true.
			animator.AddState("entered", state.Key);
			foreach(string flag in flags.Append("entered")){
				animator.SetBool(flag, true);
			}
			Engine.Frame();
			// "entered" is not in flags, so it never shows; for Fly only fly and landBreath stay
			// true, giving "fly landBreath".
			Assert.Equal(state.Value, string.Join(" ", flags.Where(animator.GetBool)));
		}
	}

	[Fact]
	public void LandBreathPlaysFasterWithTheJumpUpgradeUpToTheMountsCap(){
		LevelScene scene = new LevelScene();
		Animator animator = scene.Player.GetComponent<Animator>();
		Constants.HorseIndex = 1;
		UserPrefs.Item2Jump = 5;
		animator.SetBool("landBreath", true);
		Engine.Frame();
		Assert.Equal(1.5f, animator.speed, 4);
		animator.SetBool("idle", true);
		Engine.Frame();
		Assert.Equal(1, animator.speed);
		// Five points on mount 1 gave 1.5, but nine must stop at 1.8 rather than climb further;
		// the test's name calls this the mount's cap.
		UserPrefs.Item2Jump = 9;
		animator.SetBool("landBreath", true);
		Engine.Frame();
		Assert.Equal(1.8f, animator.speed, 4);
	}

	[Fact]
	public void FlyingDragonPicksUpAnEnemyAndDropsIt(){
		LevelScene scene = new LevelScene();
		// A copy made before any pickup is handed to Engine.Prefab, as Resources.Load does with
		// its assets, and later serves as the template for the second enemy.
		GameObject enemyPrefab = (GameObject)Object.Instantiate(scene.Enemy);
		Engine.Prefab(enemyPrefab);
		Engine.Frame();
		Collider trigger = scene.Enemy.transform.FindChild("DragonPickUpTrigger").GetComponent<Collider>();
		scene.Player.SendMessage("OnTriggerEnter", trigger);
		Assert.Null(scene.Enemy.transform.parent);

		scene.Player.GetComponent<Animator>().SetBool("fly", true);
		Engine.Frame();
		scene.Player.SendMessage("OnTriggerEnter", trigger);
		Rigidbody body = scene.Enemy.GetComponent<Rigidbody>();
		Assert.Equal(scene.Player.transform, scene.Enemy.transform.parent);
		// Vector3 has no approximate equality here, so the carried offset must match these floats
		// exactly.
		Assert.Equal(new Vector3(-0.56f, 1, -0.17f), scene.Enemy.transform.localPosition);
		Assert.False(scene.Enemy.GetComponent<LookTowardsPlayer>().enabled);
		Assert.False(scene.Enemy.GetComponentInChildren<AIRig>().AI.IsActive);
		Assert.False(scene.EnemyCollider.enabled || trigger.enabled || scene.Enemy.GetComponent<Animator>().enabled);
		Assert.True(body.isKinematic);
		Assert.Equal(RigidbodyConstraints.FreezeAll, body.constraints);
		Assert.True(scene.Player.GetComponent<Animator>().GetBool("FlyAttack"));

		// A second enemy picked up within the two seconds is dropped two seconds after its own pickup.
		Engine.Run(1f);
		GameObject second = (GameObject)Object.Instantiate(enemyPrefab);
		scene.Player.SendMessage("OnTriggerEnter", second.transform.FindChild("DragonPickUpTrigger").GetComponent<Collider>());
		// The first enemy was taken near time 0 and the second near 1; after 1.1 more seconds the
		// clock is near 2.1, past the first enemy's two seconds but only 1.1 into the second's.
		Engine.Run(1.1f);
		Assert.Null(scene.Enemy.transform.parent);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
		Assert.True(body.useGravity && !body.isKinematic);
		Assert.Equal(50, scene.Enemy.GetComponent<EnemyHealthController>().health);
		Assert.Equal(scene.Player.transform, second.transform.parent);
		Engine.Run(1f);
		Assert.Null(second.transform.parent);
		Assert.Equal(50, second.GetComponent<EnemyHealthController>().health);
	}

	[Fact]
	public void PickUpHandsTheDragonToItsAIWithTheLastHumanInRange(){
		LevelScene scene = new LevelScene();
		scene.Enemy.tag = "NormalHuman";
		Engine.Frame();
		scene.Player.transform.FindChild("PickUpRange").gameObject.SendMessage("OnTriggerStay", scene.EnemyCollider);
		scene.Player.GetComponent<PlayerAI>().PickUp();
		Assert.False(scene.Player.GetComponent<TapControl>().enabled);
		Assert.False(scene.Player.GetComponent<PlayerAttackController>().enabled);
		Assert.False(scene.Player.GetComponent<DragonController>().enabled);
		AIRig rig = scene.Player.GetComponentInChildren<AIRig>();
		Assert.True(rig.AI.IsActive);
		// The stored target is the enemy's DragonPickUpTrigger child, not the EnemyCollider that
		// was reported in range.
		Assert.Equal(scene.Enemy.transform.FindChild("DragonPickUpTrigger").gameObject, rig.AI.WorkingMemory.GetItem<GameObject>("Target"));
		Assert.False(scene.Enemy.GetComponentInChildren<AIRig>().AI.IsActive);
	}
}
