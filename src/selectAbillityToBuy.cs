/*
 * Menu button for an ability. On touch it sets the Buy component on buyPanel to the ability item
 * type, hides its graphics and gives it the panel's index. It also hands the panel to
 * _buyAbillity.
 */
using UnityEngine;

public class selectAbillityToBuy : ItemMenuButton {

    public AbillityPanel _abilityPanel;
    public BuyAbillity _buyAbillity;
	// Use this for initialization
	void Start () {
        
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void OnTouch()
    {
        buyPanel.GetComponent<Buy>().itemType = itemTypes.Ability;
        buyPanel.GetComponent<Buy>().OnHideGFX();
        
        int index = _abilityPanel.index;
        buyPanel.GetComponent<Buy>().itemId = index;
        
        _buyAbillity._abillityPanel = _abilityPanel;

        // The price is set and checkAndSet runs only when isNext is true; otherwise the other
        // fields change but the price stays as it was.
        if (_abilityPanel.isNext())
        {
            buyPanel.GetComponent<Buy>().price = GameSettings.abilities[index].priceNext();
            buyPanel.GetComponent<Buy>().checkAndSet();
        }
    }
}
