/*
 * Marks an achievement id unlocked once; repeat calls for that id do nothing.
 */
using UnityEngine;

public static class Achievements {

	public static void checkAndSet( int id ) {
		if ( PlayerPrefs.GetInt("achievement" + id, 0) == 0 ) {
			PlayerPrefs.SetInt("achievement" + id, 1);
			Debug.Log("Achievement unlocked: " + id);
		}
	}
}
