/*
 * Every frame, activates each child only while the main camera's MainMenuCameraManager reports
 * CameraIndex as its current menu camera, and deactivates them otherwise.
 */
using UnityEngine;

public class VisibleControler : MonoBehaviour {
    public int CameraIndex;
	
	// Update is called once per frame
	void Update () {
        bool visible = Camera.main.GetComponent<MainMenuCameraManager>().current_MenuCamera_id==CameraIndex;
        for ( int i = 0; i < transform.childCount; i++ )
            transform.GetChild(i).gameObject.SetActive(visible);
	}
}
