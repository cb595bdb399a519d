// Stand-in for Unity's UnityEngine.Behaviour: the engine is not here (see Engine.cs).
namespace UnityEngine;

public class Behaviour : Component {
	public bool enabled = true;
}
