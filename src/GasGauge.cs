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

		TimeSpan time_past = GameSettings.GetLastTimeForGas().AddSeconds(600) - System.DateTime.Now;

		int mili_sec = (int)time_past.TotalMilliseconds;
			 
		transform.localRotation = Quaternion.Euler( new Vector3( 90, Mathf.Lerp( startPoint, endPoint, 1f - (float)(mili_sec/600000f) ),0f) );
		
	}
}
