using UnityEngine;

public class GarbageColector : MonoBehaviour {

	float time = 0;
	
	// Update is called once per frame
	void Update () {
	
	}
}
