using UnityEngine;

public class FloatingCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Adds a sine-scaled step every frame of at most 0.005, so the offset builds up from frame
		// to frame.
		transform.localPosition = transform.localPosition + Vector3.up * Mathf.Sin( Time.time ) * 0.005f;
	
	}
}
