/*
 * When cash covers buy.price, deducts it, adds a full health or nitro pack according to type, and
 * saves.
 */
using UnityEngine;

public class BuyPackes : MenuButton {

	public itemTypes type;
	public Buy buy;

	public override void OnTouch() {
		if ( GameSettings.Cash < buy.price )
			return;

		GameSettings.Cash -= buy.price;
		if ( type == itemTypes.Health )
			FullHealthPackAdd.instance.addFullHealthPack();
		else if ( type == itemTypes.Nitro )
			FullNitroAdd.instance.addFullNitro();
		GameSettings.Save();
	}
}
