// Stand-in for Unity's UnityEngine.AudioSource: there is no sound device, it only plays or stops.
namespace UnityEngine;

public class AudioSource : Behaviour {
	public bool isPlaying;
	public void Play() { isPlaying = true; }
	public void Stop() { isPlaying = false; }
}
