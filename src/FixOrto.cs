/*
 * Sets this camera's orthographic size, and the distance of the top and down objects along z, from
 * the main camera's aspect. This runs in Start and again whenever WakeUp reactivates the object.
 */
using UnityEngine;

public class FixOrto : MonoBehaviour, IWakeUp {
	
	public GameObject[] top;
	public GameObject[] down;
	
	public float minSize = 0.35f; 
	public float maxSize = 0.5f; 
	
	public float minResize = 0.35f;
	public float maxResize = 0.5f;

	void Fix () {
		GetComponent<Camera>().orthographicSize = Mathf.Lerp( minSize, maxSize, 1f/Camera.main.aspect );
		
		foreach( GameObject _down in down ) {
			// Down objects go to +z and top objects to -z by the same amount. At aspect 1.78,
			// 1/aspect is about 0.56, which gives about 0.43 with the default ranges.
			_down.transform.localPosition = -Vector3.back * Mathf.Lerp( minResize, maxResize, 1f/Camera.main.aspect );
		}
		
		foreach( GameObject _top in top ) {
			_top.transform.localPosition = Vector3.back * Mathf.Lerp( minResize, maxResize, 1f/Camera.main.aspect );
		}
	}
	
	void Start () {
		
		Fix();
		
	}
	
	public void WakeUp() {
		gameObject.SetActive(true);
		Fix();
	}
	
	public void Sleep() {
		gameObject.SetActive(false);
	}

	void Update () {
		
	}
}
