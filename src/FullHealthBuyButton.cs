/*
 * Start hides the parent when health is already at the abilities[2] value. A touch sets the Health
 * type and this price on the buy panel, then calls checkAndSet.
 */
using UnityEngine;

public class FullHealthBuyButton : ItemMenuButton {
	
	public int price;
	public BuyPackes _buyPackes;

	// Use this for initialization
	void Start () {
		
		if ( GameSettings.health == GameSettings.abilities[2].currentVal() ) {
			transform.parent.gameObject.SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void OnTouch(){
		
		_buyPackes.type = itemTypes.Health;
		buyPanel.GetComponent<Buy>().itemType = itemTypes.Health;
		buyPanel.GetComponent<Buy>().price = price;
		buyPanel.GetComponent<Buy>().checkAndSet();
	}

}
