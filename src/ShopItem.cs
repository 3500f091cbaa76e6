/*
 * Holds data for one store button: its texts, price and optional promotion, with remoteProduct
 * giving the billing id to use.
 */
using UnityEngine;

[System.Serializable]
public class ShopItem {

	public string remoteName;
	public TextMesh title;
	public TextMesh valueText;
	public TextMesh priceText;
	public TextMesh promotionPriceText;
	public TextMesh promotionTimer;
	public Shop.Promotion promotion;
	public float price;
	public string currency;

	public string remoteProduct {
		// While the promotion is on, gold_pack_big becomes gold_pack_big_sp50.
		get { return promotionOn ? remoteName + "_sp50" : remoteName; }
	}

	public bool promotionOn {
		get { return promotion != null && promotion.on; }
	}

	public bool checkTimerTextNull {
		get { return promotionTimer != null; }
	}

	public bool CheckIntegrity( string objectName ) {
		// Only priceText is required; the other texts may be missing.
		if ( priceText == null ) {
			Debug.LogError("ShopItem of " + objectName + " has no priceText");
			return false;
		}
		return true;
	}

	public void Init() {
		// The promotion price and timer show only while the promotion is on, and each is skipped
		// if unset.
		if ( promotionPriceText != null )
			promotionPriceText.gameObject.SetActive(promotionOn);
		if ( promotionTimer != null )
			promotionTimer.gameObject.SetActive(promotionOn);
	}
}
