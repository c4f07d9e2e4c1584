/*
 * Two menu buttons share a pattern: each enables the click sound object, schedules SoundButtonOff
 * by name to disable it one second later and opens an app store page in the browser.
 */
using UnityEngine;

public class moregames : MonoBehaviour {

	public GameObject ClickButtonSound;
	void Start () {
	
	}

	public void MoreGames(){
		ClickButtonSound.SetActive (true);
		Invoke ("SoundButtonOff", 1f);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Game+Works");

	}

	public void SoundButtonOff(){
	ClickButtonSound.SetActive (false);
	}
	public void RateUs(){
		ClickButtonSound.SetActive (true);
		Invoke ("SoundButtonOff", 1f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.examplegameworks.sampleapp");

	}
}
