/*
 * Adds n to the saved key count, which starts from zero.
 */
using UnityEngine;

public static class Keys {

	public static void Buy( int n ) {
		PlayerPrefs.SetInt("keys", PlayerPrefs.GetInt("keys", 0) + n);
	}
}
