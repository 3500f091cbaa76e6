/*
 * Counts timeToEnd down in unscaled seconds while run is set, so it keeps going while time is
 * paused, then stops and sets finished.
 */
using UnityEngine;

public class TimeCount : MonoBehaviour {

	public bool run;
	public bool finished;
	public float timeToEnd;

	void Update () {
		if ( !run ) {
			return;
		}

		timeToEnd -= Time.unscaledDeltaTime;
		if ( timeToEnd <= 0 ) {
			timeToEnd = 0;
			run = false;
			finished = true;
		}

		TextMesh text = GetComponent<TextMesh>();
		if ( text != null ) {
			// Rounded up, so 2.3 seconds left shows 3.
			text.text = ((int)System.Math.Ceiling( timeToEnd )).ToString();
		}
	}
}
