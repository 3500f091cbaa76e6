using UnityEngine;

public class VisibleControler : MonoBehaviour {
    public int CameraIndex;
	
	// Update is called once per frame
	void Update () {
        if(Camera.main.GetComponent<MainMenuCameraManager>().current_MenuCamera_id==CameraIndex)
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);
	}
}
