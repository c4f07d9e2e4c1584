/*
 * On enable, hides the map, bus and mobile-control objects and logs this object's name. After
 * that, FootSounds is shown each frame while the static EasyJoystick.FootStepSounds flag is true
 * and hidden while it is false.
 */
using UnityEngine;

public class MapOff : MonoBehaviour {
	public GameObject MapDeactivate_;
	public GameObject Bus;

	public GameObject MobileControls_;
	public GameObject FootSounds;
	void OnEnable () {
	

		Debug.Log(gameObject.name);
		MapDeactivate_.SetActive (false);
		Bus.SetActive (false);
		MobileControls_.SetActive (false);
	
	}
	// Update is called once per frame
	void Update () {
	
		if(EasyJoystick.FootStepSounds)
		{
			FootSounds.SetActive (true);
		}
		if (!EasyJoystick.FootStepSounds)
		{
			FootSounds.SetActive (false);
		}
	}
}
