using UnityEngine;

public class materialProrityHigh : MonoBehaviour {

	// Use this for initialization
	void Start () {
        particleSystem.renderer.material.renderQueue = 100;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
