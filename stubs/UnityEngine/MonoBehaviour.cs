// Stand-in for Unity's UnityEngine.MonoBehaviour: Engine.cs calls its messages each frame.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {
	public void Invoke(string methodName, float time) { Engine.Schedule(this, time, true, () => Engine.Call(this, methodName, null)); }

	public Coroutine StartCoroutine(IEnumerator routine) {
		Coroutine coroutine = new Coroutine(this, routine);
		coroutine.MoveNext();
		return coroutine;
	}

	public void StopCoroutine(Coroutine routine) { routine.stopped = true; }
}
