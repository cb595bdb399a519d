using UnityEngine;

public class GameManager : SingeltonBase<GameManager> {

	public enum SoundState {AUDIENCECHEER, EXPLOSIONSOUND, HITSOUND, WATERSPLASHSOUND, FIREBREATHSOUND, FIREBALLHITSOUND, WEAPONHITSOUND, FIREBALLSOUND}

	[HideInInspector]
	public SoundState currentState;
	// One source a state, in the order of SoundState.
	public AudioSource[] sounds;

	public void ChangeState(SoundState state){
		currentState = state;
		sounds[(int)state].Play();
	}
}
