using UnityEngine;

public class MapIndication : MonoBehaviour {
	public GameObject Maps_;
	public GameObject Objec;
	private bool Conditon = true;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Swaps the objective panel out for the map.
	/// </summary>
	public void ObjectiveDis(){
		
		Objec.SetActive (false);
		Maps_.SetActive (true);
	}

	/// <summary>
	/// The map starts hidden each time this object is enabled.
	/// </summary>
	void OnEnable(){

		Maps_.SetActive (false);


	}
	void OnDisable () {
	}

	// Update is called once per frame
	void Update () {
	
	
	}
}
