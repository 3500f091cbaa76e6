/*
 * The base class for menu buttons that carry a buy panel object.
 */
using UnityEngine;

public abstract class ItemMenuButton : MenuButton {

	public GameObject buyPanel;
}
