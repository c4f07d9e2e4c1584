/*
 * Reacts to triggers on the attached collider. Item-tagged objects raise the on-screen score and
 * are destroyed. Front-tagged objects add 300 to the saved Coins total, which CoinsDetection
 * mirrors for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class detectionOfItems : MonoBehaviour {
	public static int CoinsDetection = 0;
	public Text score1;
	public Text coin1;
	 /// <summary>
	 /// The score starts at 1, so the first item collected shows 2.
	 /// </summary>
	 float score = 1;

	void Start () {
	
		CoinsDetection = PlayerPrefs.GetInt ("Coins" , 0);
	}
	 void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("Item")) {
			print ("detected");
			score++;
			score1.text = score.ToString ();
			print ("score " + score);
			Destroy (other.gameObject);
		}
		if (other.gameObject.CompareTag ("Front")) {
			print ("detected");
			// The save is read back, so the displayed total includes coins from earlier sessions.
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt("Coins" , 0)+300);
			CoinsDetection = PlayerPrefs.GetInt ("Coins");
			coin1.text = CoinsDetection.ToString ();

		}
	}
	void Update () {
	
	}

}
