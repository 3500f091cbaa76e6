/*
 * Handles shop buttons by PackTypeForCoins. Nitro and shield are bought directly with cash, and
 * the other types open the matching pack view. For direct purchases, pure_payload is rebuilt with
 * a success or failure status, and base.OnTouch is called only after the switch.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 
/// ENGLISH DOC
/// 
/// Used to get more health, gold, boosters or smartest deals
/// 
/// </summary>
public class GetPack : MenuButtonSWRVE {

	
	public PackTypeForCoins type;
		
	public override void OnTouch () {
		
		switch ( type ) {
			
		case PackTypeForCoins.BOOST:
			
			pure_payload = new Dictionary<string, string>();
			
			// Nitro is sold only below the abilities[1] maximum. When it is already full,
			// pure_payload stays empty and nothing is charged.
			if ( GameSettings.nitro < GameSettings.abilities[1].currentVal() ) {
				if ( GameSettings.Cash >= 500 ) {
					
					GameSettings.nitro = GameSettings.abilities[1].currentVal();
					GameSettings.Cash -= 500;
					GameSettings.Save();
					
					pure_payload.Add( "status", "success" );
					
					
					
					SingletonBehaviour<SWRVE_EventsManager>.instance.BuyPowerup( "nitro",false );
				} else {
					pure_payload.Add( "status", "failure" );
					MainMenuControler.instance.NeedMoreCash("add_nitro_clicked");
				}
				
			}
			
			break;
			
		case PackTypeForCoins.GOOLD:
			MorePacks.ShowMoreGold();
			break;
			
		case PackTypeForCoins.HEALTH:
			MorePacks.ShowMoreHealth();
			break;
			
		case PackTypeForCoins.BOOSTER_PACKS:
			MorePacks.ShowBoosterPacks();
			break;
			
		case PackTypeForCoins.SMARTEST_DEALS:
			MorePacks.ShowSmartestDeals();
			break;
			
		case PackTypeForCoins.SHIELD:
			
			pure_payload = new Dictionary<string, string>();
			// Shields go up to 5, at one per 1000 cash. For example, 4 shields and 1200 cash
			// become 5 shields and 200 cash; with 900 cash, the failure status is recorded and the
			// need-more-cash view opens.
			if ( GameSettings.shield < 5 ) {
				if ( GameSettings.Cash >= 1000 ) {
					
					GameSettings.shield++;
					GameSettings.Cash -= 1000;
					GameSettings.Save();
					
					
					pure_payload.Add( "status", "success" );
					SingletonBehaviour<SWRVE_EventsManager>.instance.BuyPowerup( "shield",false );
				} else {
					pure_payload.Add( "status", "failure" );
					MainMenuControler.instance.NeedMoreCash("add_shield_clicked");
				}
				
			}
			
			break;
		
		}
		
		base.OnTouch();

	}
	
	
}
