// Stand-in for Unity's UnityEngine.Coroutine: runs to each yield, then waits in game time.
using System.Collections;

namespace UnityEngine;

public class Coroutine {
	readonly MonoBehaviour owner;
	readonly IEnumerator routine;
	internal bool stopped;

	internal Coroutine(MonoBehaviour owner, IEnumerator routine) {
		this.owner = owner;
		this.routine = routine;
	}

	internal void MoveNext() {
		if (stopped || !routine.MoveNext()) return;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		Engine.Schedule(owner, wait == null ? 0 : wait.seconds, true, MoveNext);
	}
}
