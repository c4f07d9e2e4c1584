// Stand-in for the touch joystick control: FootStepSounds is true while a thumb is on the
// joystick. The host sets it.
using UnityEngine;

public class EasyJoystick : MonoBehaviour {
	public static bool FootStepSounds;
}
