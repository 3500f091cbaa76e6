/*
 * On Start, asks Google billing for the prices of all store products, and credits gold when a
 * purchase succeeds. The billing events are only subscribed while the component is enabled. When
 * the inventory answer arrives it is stored, and each shop button whose remote name matches a
 * returned SKU gets that price.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ShopController : SingletonBehaviour<ShopController> {

	public bool debugMode;
	public List<GoogleSkuInfo> skusArray = new List<GoogleSkuInfo>();
	public List<ShopButton> shopButtons = new List<ShopButton>();

	void OnEnable() {
		GoogleIAB.queryInventorySucceededEvent += SkusFound;
		GoogleIAB.purchaseSucceededEvent += Consume;
	}

	void OnDisable() {
		GoogleIAB.queryInventorySucceededEvent -= SkusFound;
		GoogleIAB.purchaseSucceededEvent -= Consume;
	}

	void Start() {
		List<string> skus = new List<string>();
		foreach ( var entry in Shop.ShopDictionaries.shopDictionary_ForCurrentVersion ) {
			skus.Add(entry.Key);
			if ( entry.Value.promotion != null )
				skus.Add(entry.Key + "_sp50");
		}
		GoogleIAB.queryInventory(skus.ToArray());
	}

	void SkusFound( List<GoogleSkuInfo> skus ) {
		skusArray = skus;
		foreach ( ShopButton button in shopButtons ) {
			GoogleSkuInfo sku = skus.FirstOrDefault(i => i.productId == button.shopItem.remoteName);
			if ( sku != null )
				button.ChangePrice(sku.price);
		}
	}

	public void DebugConsume( string productId ) {
		Consume(productId);
	}

	void Consume( string productId ) {
		// Stripping "_sp50" credits a promotional purchase like the base one, so
		// gold_pack_big_sp50 adds 20000; an id not in the dictionary throws.
		GameSettings.Cash += Shop.ShopDictionaries.shopDictionary_ForCurrentVersion[productId.Replace("_sp50", "")].GoldAmount;
		GameSettings.Save();
	}
}
