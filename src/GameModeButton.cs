/*
 * A menu button that, on start and on every touch, shows only the first entry of icons.
 */
using UnityEngine;

public class GameModeButton : MenuButton {

	public TextMesh info;
	public GameObject[] icons;
	public GameObject locked;

	// Use this for initialization
	void Start () {
		ChangeMode();
	}
	
	/// <summary>
	/// Activates toShow and deactivates every other icon. If toShow is not in the array, all of
	/// them end up hidden.
	/// </summary>
	void HideAndShow( GameObject toShow ) {
	
		foreach( GameObject icon in icons ) {
			if ( icon != toShow ) {
				icon.SetActive( false );
			} else {
				icon.SetActive( true );
			}
		}
	}
	
	void ChangeMode() {
		HideAndShow( icons[0] );
	}
	
	public override void OnTouch(){
		ChangeMode();
	}
}
