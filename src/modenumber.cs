/*
 * Reads ModeSelection.ModeNumber once in Awake and sets the skybox and the visible weather objects
 * to match. Mode 2 uses skyboxNight[3] and hides nothing. Mode 3 keeps Snow with skyboxNight[0],
 * mode 4 keeps Steam with skyboxNight[1] and mode 5 keeps Rain with skyboxNight[2]. Any other
 * value changes nothing, and skyboxNight needs at least four entries.
 */
using UnityEngine;

public class modenumber : MonoBehaviour {

	public GameObject Snow;
	public GameObject Rain;
	public GameObject RainEffect;
	public GameObject Steam;
	public Material[] skyboxNight;


	void Awake () {

	
		if (ModeSelection.ModeNumber == 2)
		{
			print (ModeSelection.ModeNumber);
			RenderSettings.skybox = skyboxNight[3];


		}
		if (ModeSelection.ModeNumber == 3)
		{
			print (ModeSelection.ModeNumber);
			RenderSettings.skybox = skyboxNight[0];
			Steam.SetActive (false);
			Rain.SetActive (false);
			print (Snow.gameObject.name);

		}
		if (ModeSelection.ModeNumber == 4)
		{
			print (ModeSelection.ModeNumber);
			RenderSettings.skybox = skyboxNight[1];
			Rain.SetActive (false);
			Snow.SetActive (false);
			print (Steam.gameObject.name);

		}
		if (ModeSelection.ModeNumber == 5)
		{
			print (ModeSelection.ModeNumber);
			RenderSettings.skybox = skyboxNight[2];
			Snow.SetActive (false);
			Steam.SetActive (false);
			print (Rain.gameObject.name);

		}
	}
	void Update () {
	
	}
}
