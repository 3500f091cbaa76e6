/*
 * Refills gas on touch. It is free when first_free_gas or free is set, and otherwise costs 500
 * cash. Without enough cash it opens the need-more-gold window with previousMenu.
 */
using UnityEngine;

public class FillGasButton : MenuButton {
	public bool free;
	public GameObject previousMenu;


    public static bool first_free_gas = false;

	void Get() {
		GameSettings.BuyGas();
		
		if ( SingletonBehaviour<GuiManager>.instance) {
			SingletonBehaviour<GuiManager>.instance.ContinueGameplay();
		}
	}
	
	public override void OnTouch() {
        // This case is checked before free and cash, so it costs nothing and reports its own
        // event.
        if (first_free_gas) { 
            SingletonBehaviour<SWRVE_EventsManager>.instance.GetFirstFreeGas();
            Get();
            return;
        }

		if ( free ) {
			Get();
		} else  
		if ( GameSettings.Cash >= 500 ) {
			Get();
			GameSettings.Cash -= 500;
			SingletonBehaviour<SWRVE_EventsManager>.instance.BuyGas();
		} else {
			SingletonBehaviour<GuiManager>.instance.OpenWindow(  SingletonBehaviour<GuiManager>.instance.needMoreGold,previousMenu );
		}
	}
}
