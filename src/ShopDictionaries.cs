/*
 * Maps store product ids to titles and gold: the small pack gives 5000, and the big one gives
 * 20000 with a promotion of period 7.
 */
using System.Collections.Generic;

namespace Shop {

	public static class ShopDictionaries {

		public static Dictionary<string, ShopEntry> shopDictionary_ForCurrentVersion = new Dictionary<string, ShopEntry> {
			{ "gold_pack_small", new ShopEntry("Pile of gold", 5000) },
			{ "gold_pack_big", new ShopEntry("Chest of gold", 20000, new Promotion(0, 7)) }
		};
	}
}
