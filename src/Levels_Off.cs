using UnityEngine;

/// <summary>
/// On enable, requests an interstitial ad and hides the level panel.
/// </summary>
public class Levels_Off : MonoBehaviour {
	public GameObject Levels_;
	void OnEnable () {
		// Ads are initialized before the interstitial is shown, on every enable.
		AdsTest.InitializAds ();

		AdsTest._ShowAdmobIntertitial ();
		Levels_.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
