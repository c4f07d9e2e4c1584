using UnityEngine;

public class MainMenuoff : MonoBehaviour {
	public GameObject MainMenu__;
	// Use this for initialization
	void Start () {
	
		// Hidden both at start and on each enable, so the main menu stays off whenever this object
		// is active.
		MainMenu__.SetActive (false);

	}
	void OnEnable () {

		MainMenu__.SetActive (false);

	}
	// Update is called once per frame
	void Update () {
	
	}
}
