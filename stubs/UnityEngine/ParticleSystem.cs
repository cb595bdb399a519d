// Stand-in for Unity's UnityEngine.ParticleSystem: nothing is rendered, it only plays or stops.
namespace UnityEngine;

public class ParticleSystem : Component {
	public bool isPlaying;
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}
