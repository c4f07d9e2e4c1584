using UnityEngine;

public class oBJECTIVE : MonoBehaviour {


	public GameObject oBJECTIVE_;
	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Shows the objective panel each time this object is enabled.
	/// </summary>
	void OnEnable () {

		
		oBJECTIVE_.SetActive (true);
		
	}
}
