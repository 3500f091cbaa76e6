/*
 * Ties a shop button to its shop entry, which is looked up by remoteName. Start copies the
 * promotion, initializes the item, flags the main menu's special offer and registers the button
 * with ShopController. If ShopController already holds SKUs, Start also fills in the price, title
 * and gold amount. Touching the button buys the product or debug-consumes it. Update refreshes the
 * promotion countdown and the visibility check.
 */
using UnityEngine;
using System;
using System.Linq;
 
public class ShopButton : MenuButtonSWRVE
{
	public ShopItem shopItem;
    public bool PureOffer;
    public bool priceSet = false;

    public VisibilityCheck visibilityCheck;
    public Shop.ShopEntry shopEntry;

    void Start()
    {
        shopEntry = Shop.ShopDictionaries.shopDictionary_ForCurrentVersion[shopItem.remoteName];
        shopItem.promotion = shopEntry.promotion;

        if (shopItem.CheckIntegrity(transform.name))
            shopItem.Init();

        if (shopItem.promotionOn && MainMenuControler.instance != null)
        {
            MainMenuControler.promotion = true;
            MainMenuControler.instance.specialOfferNotify.SetActive(true);
        }

        ShopController.instance.shopButtons.Add(this);
        visibilityCheck = new VisibilityCheck(this);

        // priceSet becomes true only in ChangePrice, so this block runs only if that method has
        // not already filled the price.
        if (!priceSet && ShopController.instance.skusArray.Count > 0)
        {
            shopEntry = Shop.ShopDictionaries.shopDictionary_ForCurrentVersion[shopItem.remoteName];

            InitialChangePrice(ShopController.instance.skusArray.Where(i => i.productId == shopItem.remoteName).FirstOrDefault().price);
            shopItem.promotion = shopEntry.promotion;

            if (shopItem.title)
                shopItem.title.text = shopEntry.title.ToUpper();
  
            if (shopItem.valueText)
                shopItem.valueText.text = shopEntry.GoldAmount.ToString();

            if (shopItem.promotion != null && shopItem.promotionPriceText != null)
                InitialChangePromotionPrice(ShopController.instance.skusArray.Where(i => i.productId == shopItem.remoteName + "_sp50").FirstOrDefault().price);
       
        }
    }
	
 
	/// <summary>
	/// In debugMode the item is consumed through ShopController and no Google IAB purchase is
	/// started. base.OnTouch runs in both cases.
	/// </summary>
	public override void OnTouch()
    {
        if (ShopController.instance.debugMode)
            ShopController.instance.DebugConsume(shopItem.remoteName);
        else
            GoogleIAB.purchaseProduct(shopItem.remoteProduct);


        //+ Send a "user clicked on item in store" event for this item.
        visibilityCheck.OnClick();

        base.OnTouch();
    }

	void Update ()
    {
        if (shopItem != null && shopItem.promotionOn)
        {
            DateTime now = DateTime.Now;

            if(shopItem.checkTimerTextNull)
                shopItem.promotionTimer.text = (23 - now.Hour).ToString() + "h " + (60 - now.Minute).ToString() + "m " + (60 - now.Second).ToString() + "s ";
        }

        if (visibilityCheck != null)
            visibilityCheck.Update();

	}

    /// <summary>
    /// Gives the visibility check one more update as the button is disabled. It is skipped if Start
    /// never created the check.
    /// </summary>
    void OnDisable()
    {
        if (visibilityCheck == null)
            return;

        visibilityCheck.Update();
    }

    public void ChangePrice(string price)
    {
        if (!PureOffer)
        {
            shopItem.priceText.text = StringTools.AdjustStringPrice(price);
            shopItem.price = StringTools.ParsePricePart(price);
            shopItem.currency = StringTools.ParseCurrencyPart(price);
            priceSet = true;
        }
    }

    /// <summary>
    /// Same as ChangePrice, except that priceSet is left false.
    /// </summary>
    public void InitialChangePrice(string price)
    {
        if (!PureOffer)
        {
            shopItem.priceText.text = StringTools.AdjustStringPrice(price);
            shopItem.price = StringTools.ParsePricePart(price);
            shopItem.currency = StringTools.ParseCurrencyPart(price);
        }
    }

    //+ Promotion.
    public void InitialChangePromotionPrice(string price)
    {
        if (!PureOffer)
        {
            shopItem.promotionPriceText.text = StringTools.AdjustStringPrice(price);
            // Writes the promotion's price and currency over the values InitialChangePrice stored.
            shopItem.price = StringTools.ParsePricePart(price);
            shopItem.currency = StringTools.ParseCurrencyPart(price);
        }
    }

  
}
