/*
 * Runs the menu scene: it switches panels, loads the day or night scenes and unlocks level buttons
 * from saved progress. Awake first checks LevelManager's flag so that a return through its next
 * button opens level select. It then starts looping iTween pulses, seeds PlayerPrefs defaults and
 * applies the unlock state. ModeNumber is a static handoff that this class and Levels_ write and
 * modenumber reads after a scene load. Update polls VehicleSelect.iD every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModeSelection : MonoBehaviour {
	public static int ModeNumber;
	public GameObject Modeselection_1;
	public GameObject CareerMode;
	public GameObject Carselect;
	public GameObject MainMenu;
	public GameObject LevelSelect;


	//Level Selection 
	public Button[] _lvlbtn;
	/// <summary>
	/// Entries pair by index with _lvlbtn, and the array must be at least as long, or ActiveLevels
	/// throws.
	/// </summary>
	public Button[] _levelLck;
	public Levels_ levell;
	public GameObject _300;
	public GameObject _500;
	public GameObject _700;
	public GameObject ClickButtonSound;
	public GameObject Back;
	public GameObject Back1;
	public GameObject Play;
	public GameObject Play1;
	public GameObject Title;


	void Awake () {

		if(LevelManager.NextButtonPressed)
		{
			LevelSelect.SetActive (true);
			// Clearing the flag stops a later, ordinary visit to this scene from jumping straight
			// to level select.
			LevelManager.NextButtonPressed = false;
		}

		// The pingPong loop grows and shrinks each scale forever. Play adds 0.2 over 0.8 seconds,
		// while Title and Back add 0.09 over 0.5 seconds.
		iTween.ScaleAdd (Play , iTween.Hash("x" , 0.2 ,"y" , 0.2, "easeType", iTween.EaseType.easeInQuad,"loopType",iTween.LoopType.pingPong, "time",0.8,"Delay",0));
		iTween.ScaleAdd (Title , iTween.Hash("x" , 0.09 ,"y" , 0.09, "easeType", iTween.EaseType.easeInQuad,"loopType",iTween.LoopType.pingPong, "time",0.5,"Delay",0));
		iTween.ScaleAdd (Back , iTween.Hash("x" , 0.09 ,"y" , 0.09, "easeType", iTween.EaseType.easeInQuad,"loopType",iTween.LoopType.pingPong, "time",0.5,"Delay",0));

		// Both keys are seeded only when missing, so the first run starts with level 1 unlocked
		// and saved progress is never overwritten.
		if (!PlayerPrefs.HasKey ("_levels")) {
			PlayerPrefs.SetInt ("_levels" , 1);
		}
		if (!PlayerPrefs.HasKey ("Active_Levels")) {
			PlayerPrefs.SetInt ("Active_Levels" , 1);
		}
		ActiveLevels ();
	}
	/// <summary>
	/// Stores value + 1 for LevelManager and saves value unchanged under _levels. For example, a
	/// value of 4 stores 5 and saves 4.
	/// </summary>
	public void levelButtonListner(int value){

		Debug.Log ("1111");
		LevelManager.LevelNumberOnNextButton = value + 1;
		PlayerPrefs.SetInt ("_levels", value);
		Debug.Log ("2222");
	}
	/// <summary>
	/// Unlocks the first Active_Levels buttons and locks the rest. For example, Active_Levels 3
	/// with 20 buttons makes indices 0 to 2 interactable with their locks hidden, and locks indices
	/// 3 to 19.
	/// </summary>
	public void ActiveLevels(){
	
		for (int i = 0; i < _lvlbtn.Length; i++) {

			if (i < PlayerPrefs.GetInt ("Active_Levels", 1)) {
				_lvlbtn [i].interactable = true;
				print ("Number Checking=  " + i);
				_levelLck [i].gameObject.SetActive (false);

			} else {
				_lvlbtn [i].interactable = false;
				_levelLck [i].gameObject.SetActive (true);
			}
		}
	}
	public void Night(){

		Application.LoadLevel ("Off-Road_Night");
	}
	public void SoundButtonOff(){
		ClickButtonSound.SetActive (false);
	}

	public void PlayButton(){
		
		Carselect.SetActive (true);
		MainMenu.SetActive (false);
		ClickButtonSound.SetActive (true);
		// SoundButtonOff turns the click sound object off one second later, so the next click can
		// enable it again.
		Invoke ("SoundButtonOff", 1f);
	}
	public void BackButton(){
		
		Carselect.SetActive (false);
		MainMenu.SetActive (true);
		ClickButtonSound.SetActive (true);
		Invoke ("SoundButtonOff", 1f);
	}
	/// <summary>
	/// Day, Snow, Steam and Rain load the same day scene; only ModeNumber differs, and modenumber reads it there.
	/// </summary>
	public void Day(){
		ModeNumber = 2;
		Application.LoadLevel ("off-Road_Day");

	}

	public void Snow(){
		ModeNumber = 3;
		print (ModeNumber);
		Application.LoadLevel ("off-Road_Day");

	}
	public void Steam(){
		ModeNumber = 4;
		print (ModeNumber);
		Application.LoadLevel ("off-Road_Day");
	}
	public void Rain(){

		ModeNumber = 5;
		print (ModeNumber);
		Application.LoadLevel ("off-Road_Day");
	}
	public void StartButton(){
		
		Carselect.SetActive (false);

		CareerMode.SetActive (false);
		Modeselection_1.SetActive (true);
	}
	public void NextButton(){
		Carselect.SetActive (false);
		LevelSelect.SetActive (true);
		ClickButtonSound.SetActive (true);
		Invoke ("SoundButtonOff", 1f);

	}
	/// <summary>
	/// Shows at most one of _300, _500 and _700: iD 1, 2 and 3 select them, and 0 hides all three.
	/// Any other iD leaves them as they were.
	/// </summary>
	void Update () {

		if (VehicleSelect.iD == 1) {
			_300.SetActive (true);
			_500.SetActive (false);
			_700.SetActive (false);
		}
		if (VehicleSelect.iD == 0) {
			_700.SetActive (false);
			_500.SetActive (false);
			_300.SetActive (false);
		}
		if (VehicleSelect.iD == 2) {
			_500.SetActive (true);
			_700.SetActive (false);
			_300.SetActive (false);

		}
		if (VehicleSelect.iD == 3) {
			_500.SetActive (false);
			_700.SetActive (true);
			_300.SetActive (false);
		}


	}

}
