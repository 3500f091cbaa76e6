using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component changes nothing at runtime.
/// </summary>
public class HudShake : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
