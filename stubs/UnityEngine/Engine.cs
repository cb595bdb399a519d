// The engine's part, which no Unity API names: it holds the scene's objects and runs its frames
// (Awake, Start, FixedUpdate, Update, the animators, LateUpdate, then the Invokes, coroutines and
// Destroys that are due in game time). Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine {
	class Timed {
		public Object owner;
		public double due;
		public int frame;
		public Action run;
	}

	const double Epsilon = 1e-4;
	internal static readonly List<GameObject> objects = new List<GameObject>();
	static readonly List<Timed> timers = new List<Timed>();
	static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
	static double now, unscaledNow, fixedNow;
	static int frameCount;

	// Destroys the last scene and starts an empty one at time 0.
	public static void NewScene() {
		while (objects.Count > 0) objects[0].Remove();
		timers.Clear();
		awoken.Clear();
		started.Clear();
		Physics.ignoredPairs.Clear();
		now = unscaledNow = fixedNow = Time.time = Time.unscaledTime = 0;
		Time.timeScale = 1;
		Input.acceleration = Vector3.zero;
		frameCount = 0;
	}

	// Takes an object out of the scene: it stays an asset to instantiate.
	public static void Prefab(GameObject asset) {
		foreach (GameObject g in asset.Hierarchy()) objects.Remove(g);
	}

	public static void Run(float seconds) {
		for (double end = now + seconds - Epsilon; now < end;) Frame();
	}

	public static void Frame(float deltaTime = 0.02f) {
		frameCount++;
		Time.deltaTime = deltaTime * Time.timeScale;
		now += Time.deltaTime;
		unscaledNow += deltaTime;
		Time.time = (float)now;
		Time.unscaledTime = (float)unscaledNow;
		foreach (MonoBehaviour b in Behaviours(false)) if (b && awoken.Add(b)) Call(b, "Awake", null);
		foreach (MonoBehaviour b in Behaviours(true)) if (b && b.enabled && started.Add(b)) Call(b, "Start", null);
		while (fixedNow + Time.fixedDeltaTime <= now + Epsilon) {
			fixedNow += Time.fixedDeltaTime;
			Time.deltaTime = Time.fixedDeltaTime;
			Message("FixedUpdate");
		}
		Time.deltaTime = deltaTime * Time.timeScale;
		Message("Update");
		foreach (Animator a in Active().SelectMany(g => g.GetComponents<Animator>()).ToList()) if (a.enabled) a.Step();
		Message("LateUpdate");
		foreach (Timed t in timers.Where(t => t.frame < frameCount && t.due <= now + Epsilon).ToList()) {
			timers.Remove(t);
			if (t.owner) t.run();
		}
		Input.mouseButtonDown = false;
	}

	static void Message(string method) {
		foreach (MonoBehaviour b in Behaviours(true)) if (b && b.enabled && started.Contains(b)) Call(b, method, null);
	}

	static List<MonoBehaviour> Behaviours(bool enabledOnly) {
		return Active().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(b => b.enabled || !enabledOnly).ToList();
	}

	internal static List<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }

	internal static void AwakeAll(GameObject root) {
		foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>()) if (b.gameObject.activeInHierarchy && awoken.Add(b)) Call(b, "Awake", null);
	}

	// A timer runs once its owner is due in game time; one that waits a frame starts no sooner than the next.
	internal static void Schedule(Object owner, float delay, bool nextFrame, Action run) {
		timers.Add(new Timed { owner = owner, due = now + delay, frame = nextFrame ? frameCount : -1, run = run });
	}

	internal static void Call(MonoBehaviour behaviour, string method, object value) {
		MethodInfo m = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
	}
}
