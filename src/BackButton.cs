/*
 * Registers with the GUI manager each time it is enabled, and on touch asks it to go back to
 * backMenu.
 */
using UnityEngine;

public class BackButton : MenuButton {

	public GameObject backMenu;

	void OnEnable() {
		SingletonBehaviour<GuiManager>.instance.SetupBackButton( this );
	}

	public override void OnTouch() {
		SingletonBehaviour<GuiManager>.instance.Back( backMenu );
	}
}
