// Stand-in for the Chartboost ad service: logs and counts what it is asked, never shows an ad nor grants a reward.
using System.Collections.Generic;

public static class Chartboost {

	public static List<string> asked = new List<string>();

	public static void showInterstitial( CBLocation location ) {
		Ask("interstitial " + location);
	}

	public static void ShowRewardedVideo( string location ) {
		Ask("rewarded video " + location);
	}

	static void Ask( string what ) {
		asked.Add(what);
		System.Console.WriteLine("Chartboost: " + what + " asked (" + asked.Count + ")");
	}
}
