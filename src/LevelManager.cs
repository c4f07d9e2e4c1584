/*
 * Shows only the level object for Levels_.LevelNum, which is 1-based, when the scene starts.
 * NextButton sets a static flag that ModeSelection reads after the Garage scene loads.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject[] levels;

	public static bool NextButtonPressed = false;
	public static int LevelNumberOnNextButton;

	void Start() {
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i].SetActive (false);
		}
		// LevelNum must be between 1 and levels.Length. For example, a LevelNum of 3 activates
		// levels[2], while 0 would index -1 and throw.
		levels [Levels_.LevelNum - 1].SetActive (true);

	}
	public void NextButton(){

		// ModeSelection.Awake reads this flag and clears it, so level select opens only on this
		// one return.
		NextButtonPressed = true;
		Application.LoadLevel ("Garage");
	}
	void Update () {

	}
}
