using UnityEngine;

public class materialProrityLow : MonoBehaviour {

    public int RQ = 5001;
	// Use this for initialization
	void Start () {
        gameObject.renderer.material.renderQueue = RQ;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
