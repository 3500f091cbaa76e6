/*
 * Keeps the first instance alive across scene loads and destroys later duplicates.
 */
using UnityEngine;

public class KeepSWRVEOnLoad : MonoBehaviour {
	static bool objectCreated = false;
	// Use this for initialization
	void Awake () 
	{
		if (!objectCreated) {
			objectCreated = true;
			DontDestroyOnLoad (gameObject);
		} else {
			DestroyImmediate(gameObject);
		}
	}
}
