using UnityEngine;

public class SampleInfo : MonoBehaviour {	
	/// <summary>
	/// Draws an immediate-mode GUI on every OnGUI pass. A horizontal group keeps the second label
	/// and a button, which opens the page shown on it in the browser, on one row.
	/// </summary>
	void OnGUI(){
		GUILayout.Label("iTween can spin, shake, punch, move, handle audio, fade color and transparency \nand much more with each task needing only one line of code.");
		GUILayout.BeginHorizontal();
		GUILayout.Label("iTween works with C#, JavaScript and Boo. For full documentation and examples visit:");
		if (GUILayout.Button("http://itween.pixelplacement.com"))Application.OpenURL("http://itween.pixelplacement.com");
		GUILayout.EndHorizontal();
	}
}
