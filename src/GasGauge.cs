using System;
using UnityEngine;


/// <summary>
/// 
/// ENGLISH DOC
/// 
/// Script controls gauge ( on hud ) when player is out of gas
/// 
/// </summary>
public class GasGauge : MonoBehaviour {
	
	public float startPoint;
	public float endPoint;
	
	void Update () {

		// Gas refills 600 seconds after the last gas time.
		TimeSpan time_left = GameSettings.GetLastTimeForGas().AddSeconds(600) - System.DateTime.Now;

		int mili_sec = (int)time_left.TotalMilliseconds;
			 
		// 600000 ms is 10 minutes. With 300000 ms left the needle is halfway. Once time runs out
		// the value goes negative and Lerp clamps it to endPoint.
		transform.localRotation = Quaternion.Euler( new Vector3( 90, Mathf.Lerp( startPoint, endPoint, 1f - mili_sec/600000f ),0f) );
		
	}
}
