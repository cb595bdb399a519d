// Stand-in for Unity's UnityEngine.Animator. The controller asset is not written: the scene adds
// named states with their behaviours, and once a frame the animator enters the first other state
// whose bool of the same name is true.
using System.Collections.Generic;

namespace UnityEngine;

public class Animator : Behaviour {
	public float speed = 1;
	readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
	readonly Dictionary<string, StateMachineBehaviour[]> states = new Dictionary<string, StateMachineBehaviour[]>();
	string current = "";

	public void SetBool(string name, bool value) { bools[name] = value; }
	public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(current); }
	public void AddState(string name, params StateMachineBehaviour[] behaviours) { states[name] = behaviours; }

	internal void Step() {
		foreach (KeyValuePair<string, StateMachineBehaviour[]> state in states) {
			if (state.Key == current || !GetBool(state.Key)) continue;
			if (states.ContainsKey(current)) foreach (StateMachineBehaviour b in states[current]) b.OnStateExit(this, GetCurrentAnimatorStateInfo(0), 0);
			current = state.Key;
			foreach (StateMachineBehaviour b in state.Value) b.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
			return;
		}
	}
}
