using UnityEngine;

public class RotateSample : MonoBehaviour {
	/// <summary>
	/// Rocks this object a quarter turn about x and back, forever, through iTween after a
	/// 0.4-second delay.
	/// </summary>
	void Start (){
		iTween.RotateBy (gameObject, iTween.Hash ("x", 0.25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", 0.4));
	}
}
