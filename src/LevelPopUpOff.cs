/*
 * PopUpOff hides the assigned PopUp_1 object, and Update does nothing.
 */
using UnityEngine;

public class LevelPopUpOff : MonoBehaviour {
	public GameObject PopUp_1;


	public void PopUpOff(){
	
		PopUp_1.SetActive (false);
	}
	void Update () {
	
	}
}
