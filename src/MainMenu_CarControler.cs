/*
 * Saves the chosen car index to PlayerPrefs as currentCar.
 */
using UnityEngine;

public class MainMenu_CarControler : SingletonBehaviour<MainMenu_CarControler> {

	public void GetSettingsForCar( int car ) {
		PlayerPrefs.SetInt("currentCar", car);
	}
}
