// Stand-in for Unity's UnityEngine.Renderer: nothing is rendered here.
namespace UnityEngine;

public class Renderer : Component {
	public bool enabled = true;
}
