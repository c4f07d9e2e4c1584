using UnityEngine;

public class VehicleSelect : MonoBehaviour {
	/// <summary>
	/// The chosen car: 0 the free car, 1 to 3 the priced ones whose tags ModeSelection shows.
	/// </summary>
	public static int iD;

	public void vehicleButtonListener(int value){

		iD = value;
	}
}
