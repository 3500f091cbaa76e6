/*
 * Sends analytics events to Swrve, some with string payloads. LevelPayload and ItemPayload build a
 * base dictionary, and each level or store method adds its own extra keys before sending. UI
 * events go out by name alone or with a payload the caller builds.
 */
using UnityEngine;
using System.Collections.Generic;

public class SWRVE_EventsManager : SingletonBehaviour<SWRVE_EventsManager> {

	public enum UiInterfaceSufix { Click, Show, Hide }

	/// <summary>
	/// Mode is always sent, and the level name only when level is not null.
	/// </summary>
	Dictionary<string, string> LevelPayload( Level level ) {
		Dictionary<string, string> payload = new Dictionary<string, string>();
		payload.Add("mode", LevelsManager.CurrentMode.ToString());
		if ( level != null )
			payload.Add("level", level.name);
		return payload;
	}

	Dictionary<string, string> ItemPayload( string item ) {
		Dictionary<string, string> payload = new Dictionary<string, string>();
		payload.Add("item", item);
		return payload;
	}

	public void UiEvent( string name ) {
		Swrve.NamedEvent(name);
	}

	public void UiEventWithPayload( Dictionary<string, string> payload, string name ) {
		Swrve.NamedEvent(name, payload);
	}

	public void LevelBegins() {
		// This event reports currentLevel, while LevelEnds reports last_level.
		Swrve.NamedEvent("level.begins", LevelPayload(LevelsManager.currentLevel));
	}

	public void LevelEnds( bool success ) {
		Dictionary<string, string> payload = LevelPayload(LevelsManager.last_level);
		// Sent as "True" or "False". Add throws on a repeated key, so extra keys must differ from
		// mode, level and item.
		payload.Add("success", success.ToString());
		Swrve.NamedEvent("level.ends", payload);
	}

	public void ActionAfterRoadBlock( string action ) {
		Dictionary<string, string> payload = LevelPayload(LevelsManager.currentLevel);
		payload.Add("action", action);
		Swrve.NamedEvent("level.action_after_roadblock", payload);
	}

	public void BuyPowerup( string item, bool free ) {
		Dictionary<string, string> payload = ItemPayload(item);
		payload.Add("free", free.ToString());
		Swrve.NamedEvent("store.buy_powerup", payload);
	}

	public void BuyGas() {
		Swrve.NamedEvent("store.buy_gas");
	}

	public void GetFirstFreeGas() {
		Swrve.NamedEvent("store.first_free_gas");
	}

	public void ItemViewedInStore( string item ) {
		Swrve.NamedEvent("store.item_viewed", ItemPayload(item));
	}

	public void StartPurchase( string item ) {
		Swrve.NamedEvent("store.purchase_started", ItemPayload(item));
	}
}
