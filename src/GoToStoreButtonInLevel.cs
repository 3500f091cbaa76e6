/*
 * Opens the more-gold or more-health window depending on type, passing previousMenu along to the
 * GUI manager.
 */
using UnityEngine;

public class GoToStoreButtonInLevel : MenuButton {
	
	public GoToStoreButtonInLevel_Type type;
	
	public GameObject previousMenu;
	
	public override void OnTouch() {
	
		if ( type == GoToStoreButtonInLevel_Type.GOLD ) {
			SingletonBehaviour<GuiManager>.instance.OpenWindow(  SingletonBehaviour<GuiManager>.instance.moreGold ,previousMenu);
		} if ( type == GoToStoreButtonInLevel_Type.HP ) {
			SingletonBehaviour<GuiManager>.instance.OpenWindow(  SingletonBehaviour<GuiManager>.instance.moreHealth ,previousMenu);
		} 
			
	}
	
	
}
