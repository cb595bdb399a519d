// Stand-in for the RAIN AI plug-in's rig: its AI, with the members the scripts use.
namespace RAIN.Core;

public class AIRig : UnityEngine.MonoBehaviour {
	public AI AI = new AI();
}
