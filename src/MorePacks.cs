/*
 * Switches between store panels: each static Show method goes through the singleton instance and
 * opens one of four panels.
 */
using UnityEngine;

public class MorePacks : SingletonBehaviour<MorePacks> {

	public GameObject moreGold;
	public GameObject moreHealth;
	public GameObject boosterPacks;
	public GameObject smartestDeals;

	public static void ShowMoreGold() { instance.Show(instance.moreGold); }
	public static void ShowMoreHealth() { instance.Show(instance.moreHealth); }
	public static void ShowBoosterPacks() { instance.Show(instance.boosterPacks); }
	public static void ShowSmartestDeals() { instance.Show(instance.smartestDeals); }

	/// <summary>
	/// Each panel is set active only when it is the one passed, so ShowMoreHealth opens moreHealth
	/// and closes the other three.
	/// </summary>
	void Show( GameObject panel ) {
		moreGold.SetActive(panel == moreGold);
		moreHealth.SetActive(panel == moreHealth);
		boosterPacks.SetActive(panel == boosterPacks);
		smartestDeals.SetActive(panel == smartestDeals);
	}
}
