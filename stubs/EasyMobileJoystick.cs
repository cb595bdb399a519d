// Stand-in for the EasyMobileJoystick asset: the scripts only switch the joystick on and off.
using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour {
	public bool enableJoyStick;
}
