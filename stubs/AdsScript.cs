// Stand-in for the game's ads script (AdsScript): logs and counts what it is asked, never shows an ad.
public class AdsScript {

	public static AdsScript Instance = new AdsScript();

	public int interstitials;

	public void showinterstitial() {
		interstitials++;
		System.Console.WriteLine("AdsScript: interstitial asked (" + interstitials + ")");
	}
}
