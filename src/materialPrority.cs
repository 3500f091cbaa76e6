using UnityEngine;

public class materialPrority : MonoBehaviour {

	// Use this for initialization
	void Start () {
        gameObject.renderer.material.renderQueue = 5002;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
