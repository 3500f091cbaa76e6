/*
 * Buys the panel ability's next level: it does nothing at the top level or when cash is short, and
 * otherwise pays, raises the level and saves.
 */
using UnityEngine;

public class BuyAbillity : MenuButton {

	public AbillityPanel _abillityPanel;

	public override void OnTouch() {
		Ability ability = GameSettings.abilities[_abillityPanel.index];
		if ( !ability.isNext() || GameSettings.Cash < ability.priceNext() )
			return;

		GameSettings.Cash -= ability.priceNext();
		ability.level++;
		GameSettings.Save();
	}
}
