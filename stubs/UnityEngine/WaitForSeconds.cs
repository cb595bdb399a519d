// Stand-in for Unity's UnityEngine.WaitForSeconds (scaled game time).
namespace UnityEngine;

public class WaitForSeconds {
	internal readonly float seconds;
	public WaitForSeconds(float seconds) { this.seconds = seconds; }
}
