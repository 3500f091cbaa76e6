/*
 * Start hides the parent when nitro is already at the abilities[1] value. A touch sets the Nitro
 * type and this price on the buy panel, then calls checkAndSet.
 */
using UnityEngine;

public class FullNitroBuyButton : ItemMenuButton {

	public int price;
	public BuyPackes _buyPackes;
	
	// Use this for initialization
	void Start () {
	
		if ( GameSettings.nitro == GameSettings.abilities[1].currentVal() ) {
			transform.parent.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public override void OnTouch(){
		
		_buyPackes.type = itemTypes.Nitro;
		buyPanel.GetComponent<Buy>().itemType = itemTypes.Nitro;
		buyPanel.GetComponent<Buy>().price = price;
		buyPanel.GetComponent<Buy>().checkAndSet();
	}

}
