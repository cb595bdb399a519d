// Stand-in for Unity's UnityEngine.AnimatorStateInfo.
namespace UnityEngine;

public struct AnimatorStateInfo {
	readonly string name;
	internal AnimatorStateInfo(string name) { this.name = name; }
	/// <summary>
	/// Only the bare state name matches here, unlike Unity, which also accepts the layer-qualified
	/// path.
	/// </summary>
	public bool IsName(string name) { return this.name == name; }
}
