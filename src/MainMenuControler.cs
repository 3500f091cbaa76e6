/*
 * When the player needs cash, logs a named UI event to Swrve and opens the more-gold store panel.
 */
using UnityEngine;

public class MainMenuControler : SingletonBehaviour<MainMenuControler> {

	public static bool promotion;
	public GameObject specialOfferNotify;

	public void NeedMoreCash( string from ) {
		SingletonBehaviour<SWRVE_EventsManager>.instance.UiEvent(from);
		MorePacks.ShowMoreGold();
	}
}
