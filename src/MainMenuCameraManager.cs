/*
 * Holds the id of the current main-menu camera.
 */
using UnityEngine;

public class MainMenuCameraManager : MonoBehaviour {

	public int current_MenuCamera_id;
}
