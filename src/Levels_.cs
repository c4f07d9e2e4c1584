/*
 * Each level button writes a level number and a mode code into static fields, shows the loading
 * screen and, three seconds later, loads the drift scene. Static fields are not reset by a scene
 * load, so both values stay set for the next scene. LevelManager.Start reads LevelNum to pick
 * which level object to show. modenumber.Awake reads ModeSelection.ModeNumber to pick the skybox
 * and weather. The mode codes for levels 1 to 20 are 3,2,4,5,3,4,5,2,3,3,5,4,2,5,3,2,4,5,3,2.
 */
using UnityEngine;


public class Levels_ : MonoBehaviour {
  
	void Start () {
	
	}
	/// <summary>
	/// This is 1-based and defaults to 0 until a level button runs. LevelManager indexes
	/// levels[LevelNum - 1], so the value must lie between 1 and that array's length.
	/// </summary>
	public  static int LevelNum;
	/// <summary>
	/// It is shown the moment a level is picked and covers the three-second wait before the scene
	/// load.
	/// </summary>
	public GameObject Loadingscreen;
	void Awake () {
	}
	/// <summary>
	/// Only Invoke calls this, by its string name, so renaming the method stops the load without
	/// any compile error.
	/// </summary>
	public void GamePlay()
	{
		Application.LoadLevel ("Offroad Drift");
	}
	/// <summary>
	/// Level1 to Level20 share this pattern, and only the two values written differ. Level1 also
	/// prints a click message.
	/// </summary>
	public void Level1(){
		print ("1st level clicked");
		// In modenumber, mode 3 keeps Snow, uses skyboxNight[0] and hides Steam and Rain.
		ModeSelection.ModeNumber = 3;
		LevelNum = 1;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		// Both statics are already set when this is scheduled, so the three-second delay does not
		// affect which level or mode loads.
		Invoke ("GamePlay",3f);

	}
	public void Level2(){

		ModeSelection.ModeNumber = 2;
		LevelNum = 2;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level3(){
		ModeSelection.ModeNumber = 4;
		LevelNum = 3;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level4(){

		ModeSelection.ModeNumber = 5;
		LevelNum = 4;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);

	}
	public void Level5(){

		ModeSelection.ModeNumber = 3;
		LevelNum = 5;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level6(){

		ModeSelection.ModeNumber = 4;
		LevelNum = 6;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level7(){

		ModeSelection.ModeNumber = 5;
		LevelNum = 7;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);

	}
	public void Level8(){

		ModeSelection.ModeNumber = 2;
		LevelNum = 8;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level9(){

		ModeSelection.ModeNumber = 3;
		LevelNum = 9;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level10(){

		ModeSelection.ModeNumber = 3;
		LevelNum = 10;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level11(){

		ModeSelection.ModeNumber = 5;
		LevelNum = 11;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level12(){

		ModeSelection.ModeNumber = 4;
		LevelNum = 12;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level13(){

		ModeSelection.ModeNumber = 2;
		LevelNum = 13;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level14(){

		ModeSelection.ModeNumber = 5;
		LevelNum = 14;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level15(){

		ModeSelection.ModeNumber = 3;
		LevelNum = 15;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level16(){

		ModeSelection.ModeNumber = 2;
		LevelNum = 16;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level17(){

		ModeSelection.ModeNumber = 4;
		LevelNum = 17;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level18(){

		ModeSelection.ModeNumber = 5;
		LevelNum = 18;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level19(){

		ModeSelection.ModeNumber = 3;
		LevelNum = 19;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
	public void Level20(){

		ModeSelection.ModeNumber = 2;
		LevelNum = 20;
		print (ModeSelection.ModeNumber);
		Loadingscreen.SetActive (true);
		Invoke ("GamePlay",3f);
	}
}
