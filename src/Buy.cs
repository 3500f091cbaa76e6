/*
 * Hides both options, then shows the buy button with the price when saved cash is at least price,
 * or the not-enough-gold notice otherwise.
 */
using UnityEngine;

public class Buy : MonoBehaviour {

	public itemTypes itemType;
	public int price;
	public int itemId;

	public TextMesh priceText;
	public GameObject buyButton;
	public GameObject notEnoughGold;

	public void checkAndSet() {
		OnHideGFX();
		if ( GameSettings.Cash >= price ) {
			priceText.text = price.ToString();
			buyButton.SetActive(true);
		} else {
			notEnoughGold.SetActive(true);
		}
	}

	public void OnHideGFX() {
		buyButton.SetActive(false);
		notEnoughGold.SetActive(false);
	}
}
