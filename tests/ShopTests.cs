/*
 * Tests the in-app shop and its analytics. Button points the big gold pack's promotion at a day
 * relative to today, seeds the fake Google store with listed SKUs, clears recorded purchase
 * requests and Flurry reports, then builds the events manager, shop controller and a button with
 * its price texts. The tests check price and currency parsing, promotion display, which SKU a
 * touch requests, cash grants, and Swrve event names and payloads.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameSettings;

public class ShopTests : Scene {

	const string B = "gold_pack_big";
	static TextMesh T () { return Obj("t").AddComponent<TextMesh>(); }

	static ShopButton Button (int day, params GoogleSkuInfo[] skus) {
		// 7 - (DayOfYear + day) % 7: on day of year 100 with day 0 this is 7 - 2 = 5. The day 0
		// test expects the promotion active, and the day 1 test expects it off.
		Shop.ShopDictionaries.shopDictionary_ForCurrentVersion[B].promotion.dayOffset = 7 - (System.DateTime.Now.DayOfYear + day) % 7;
		GoogleIAB.listedSkus = skus.ToList();
		GoogleIAB.purchaseRequests.Clear();
		FlurryController.reports.Clear();
		Make<SWRVE_EventsManager>("e");
		Make<ShopController>("c");
		var b = Make<ShopButton>("b", x => { x.gameObject.AddComponent<MeshRenderer>(); x.shopItem.remoteName = B; x.shopItem.priceText = T(); x.shopItem.promotionPriceText = T(); x.shopItem.promotionTimer = T(); });
		Frames();
		return b;
	}

	[Fact]
	public void IAPStore () {
		var n = Obj("n");
		Make<MainMenuControler>("m", x => x.specialOfferNotify = n);
		n.SetActive(false);
		// The "_sp50" SKU carries the promotion price, so the button shows $9.99 and $4.99 but
		// stores 4.99 as its price.
		var b = Button(0, new GoogleSkuInfo(B, "$9.99"), new GoogleSkuInfo(B + "_sp50", "$4.99"));
		var i = b.shopItem;
		Assert.Equal(("$9.99", "$4.99", 4.99f, "$", true, true), (i.priceText.text, i.promotionPriceText.text, i.price, i.currency, i.promotionTimer.text.EndsWith("s "), n.activeSelf));
		b.OnTouch();
		// A touch only requests the promoted SKU; cash stays 0 until payment. The view and click
		// counters are keyed by the pack name.
		Assert.Equal((B + "_sp50", 0, 1, 1), (GoogleIAB.purchaseRequests.Single(), Cash, PlayerPrefs.GetInt("showItemCount" + B), PlayerPrefs.GetInt("showItemClicked" + B)));
		Assert.Equal(new[] { "IAPScreenShown", "IAPScreenInitiated", "store.item_viewed", "store.purchase_started" }, FlurryController.reports.Select(r => r.name).Concat(Swrve.sent.Select(s => s.name)));
		// In debug mode the touch grants cash directly, 20000 here.
		ShopController.instance.debugMode = true;
		b.OnTouch();
		Assert.Equal(20000, Cash);
	}

	[Fact]
	public void PriceOffPromotionAndPaidPurchase () {
		var b = Button(1);
		// A comma decimal with a dot thousands separator is expected to parse to 1001.99, with
		// "zł" as the currency.
		GoogleIAB.listedSkus.Add(new GoogleSkuInfo(B, "1.001,99\u00a0zł"));
		GoogleIAB.queryInventory(new[] { B });
		var i = b.shopItem;
		Assert.Equal(("1.001,99 zł", 1001.99f, "zł", false, false), (i.priceText.text, i.price, i.currency, i.promotionPriceText.gameObject.activeSelf, i.promotionTimer.gameObject.activeSelf));
		// Turning the button off and on again raises showItemCount to 2.
		b.gameObject.SetActive(false);
		b.gameObject.SetActive(true);
		Frames(2);
		b.OnTouch();
		Assert.Equal((B, 0, 2), (GoogleIAB.purchaseRequests.Single(), Cash, PlayerPrefs.GetInt("showItemCount" + B)));
		GoogleIAB.PayPurchase("gold_pack_small");
		// The two paid purchases together take cash from 0 to 25000.
		GoogleIAB.PayPurchase(B + "_sp50");
		Assert.Equal(25000, Cash);
	}

	[Fact]
	public void AnalyticsEvents () {
		Make<SWRVE_EventsManager>("e");
		Make<SWRVE_Attributes_Manager>("a");
		Cash = 1000; nitro = 0;
		FillGasButton.first_free_gas = false;
		Make<GetPack>("p", x => { x.SWRVE_NamedEvent = "nitro"; x.PrefixArray.Add("store"); }).OnTouch();
		Make<FillGasButton>("f").OnTouch();
		// Ending a level sends level.ends and then the user and currency updates.
		new Level("x").End();
		var s = Swrve.sent;
		Assert.Equal(new[] { "store.buy_powerup", "store.nitro.click", "store.buy_gas", "level.ends", "user_update", "currency_update" }, s.Select(e => e.name));
		// The currency update shows cash 0: the powerup and the gas used up all 1000.
		Assert.Equal(("success", "0"), (s[1].payload["status"], s[5].payload["cash"]));
	}

	[Fact]
	public void MenuButtonEventNames () {
		Make<SWRVE_EventsManager>("e");
		LevelsManager.CurrentMode = LevelMode.Endless;
		var c = new CustomizedPayload { list_of_payloads = { new PayloadsType { key = "k", value = "v" } } };
		var b = Make<MenuButtonSWRVE>("b", o => { o.ExtraGameModeSpecifed = true; o.PrefixArray.Add("menu"); o.SWRVE_NamedEvent = "play"; o.customizedPayload = c;
			o.AdditionalSwrveEvents = new[] { new AdditionalSwrveEvent { ExtraGameModeSpecifed = true, PrefixArray = { "x" }, customizedPayload = c } }; });
		b.OnTouch();
		b.ExtraGameModeSpecifed = false; b.SWRVE_NamedEvent = null; b.UIEventSufix = SWRVE_EventsManager.UiInterfaceSufix.Show;
		c.list_of_payloads.Clear();
		b.OnTouch();
		var s = Swrve.sent;
		// Names join the mode, the prefixes, the event and "click". With no event name and the
		// Show suffix, the prefix alone gives "menu.show", while the extra event keeps its name.
		Assert.Equal(new[] { "endless.menu.play.click", "endless.x.click", "menu.show", "endless.x.click" }, s.Select(e => e.name));
		// Clearing the shared payload list leaves the second touch's events without a payload.
		Assert.Equal(("v", "v", null, null), (s[0].payload["k"], s[1].payload["k"], s[2].payload, s[3].payload));
	}
}
