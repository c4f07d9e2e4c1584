/*
 * Each frame, finds the Route-tagged object again, aims this object at it and then tilts it 15
 * degrees about its own x axis.
 */
using UnityEngine;

public class looktowards : MonoBehaviour {

	public Transform target;
	void Start () {
	
	}
	
	
	void Update () {
	
		target = GameObject.FindGameObjectWithTag("Route").transform;

		transform.LookAt (target);  
		transform.Rotate(15,0,0);
	}
}
