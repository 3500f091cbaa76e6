using UnityEngine;

public class debugMaterialPrority : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Debug.Log("miaterial priority" + gameObject.renderer.material.renderQueue);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
