/*
 * Spins the object about Y in short bursts: the clamped sine raised to the tenth power stays near
 * zero for most of each period of about 31 seconds, then peaks at 3600 degrees, which is ten
 * turns.
 */
using UnityEngine;

public class FunkyRotate : MonoBehaviour {

	void Start () {
	
	}
	
	void FixedUpdate () {
	
		transform.localRotation = Quaternion.Euler( 0f, 3600f * Mathf.Pow( Mathf.Clamp01(Mathf.Sin(Time.time/5f)),10f ), 0f );
	}
}
