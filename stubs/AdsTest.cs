// Stand-in for the ad service's script: prints what the ad SDK would do. No ad network.
using UnityEngine;

public class AdsTest : MonoBehaviour {
	static bool initialised;

	public static void InitializAds () {
		initialised = true;
		Debug.Log ("ads: initialised");
	}
	public static void _ShowAdmobIntertitial () {
		Debug.Log (initialised ? "ads: interstitial shown" : "ads: not initialised, no interstitial");
	}
}
