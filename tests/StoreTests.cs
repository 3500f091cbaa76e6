/*
 * Tests spending cash in the store and the gold pack promotions. Store builds the GUI, HUD and
 * camera managers with window-tagged pop-ups, clears nitro and gas, and returns MorePacks' four
 * panels in order: gold, health, boosters, deals. Panel and Ability build the buy panel and drive
 * it through a selector, so tests can check price, buy-button and not-enough-gold states before
 * and after buying.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static GameSettings;
using static PackTypeForCoins;

public class StoreTests : Scene {

	static GameObject W () { var w = Obj("w"); w.tag = "window"; return w; }
	static TextMesh T () { return Obj("t").AddComponent<TextMesh>(); }
	/// <summary>
	/// Each type gets a new GetPack that is touched at once.
	/// </summary>
	static void Tap (params PackTypeForCoins[] t) { foreach (var k in t) Make<GetPack>("p", x => x.type = k).OnTouch(); }

	static GameObject[] Store (out GuiManager g) {
		Make<SWRVE_EventsManager>("e");
		Make<MainMenuControler>("m");
		Make<GameplayCameraManager>("c");
		Make<HudManager>("h", x => x.hud = Obj("u"));
		g = Make<GuiManager>("g", x => { x.GasFill = Make<FillTankMenu>("f"); x.tutorial = Make<Tutorial>("t"); x.OnHideHudObject = Obj("o"); x.needMoreGold = W(); x.moreGold = W(); x.moreHealth = W(); });
		FillGasButton.first_free_gas = false;
		nitro = 0; gas = 0;
		GameObject[] p = { Obj("g"), Obj("h"), Obj("b"), Obj("d") };
		Make<MorePacks>("s", x => { x.moreGold = p[0]; x.moreHealth = p[1]; x.boosterPacks = p[2]; x.smartestDeals = p[3]; });
		return p;
	}

	[Fact]
	public void CashPurchases () {
		var p = Store(out var g);
		Cash = 2000; shield = 4; Time.timeScale = 0;
		Tap(BOOST, BOOST, SHIELD, SHIELD);
		Make<FillGasButton>("f").OnTouch();
		// From 2000 cash and a paused game, the taps and gas fill spend it all and set timeScale
		// back to 1.
		Assert.Equal((3, 5, 1f, 1f, 0), (nitro, shield, gas, Time.timeScale, Cash));
		for (int i = 0; i < 4; i++) {
			// Pack types 1 to 4 each open only the matching panel, in MorePacks' order.
			Tap((PackTypeForCoins)(i + 1));
			Assert.Equal(p.Select((o, j) => j == i), p.Select(o => o.activeSelf));
		}
		Make<GoToStoreButtonInLevel>("s", x => x.type = GoToStoreButtonInLevel_Type.HP).OnTouch();
		Assert.Equal((true, false), (g.moreHealth.activeSelf, g.moreGold.activeSelf));
	}

	[Fact]
	public void WithoutCashNothingIsBought () {
		var p = Store(out var g);
		Cash = 400;
		Tap(BOOST, SHIELD);
		Make<FillGasButton>("f").OnTouch();
		// With 400 cash nothing is bought: only the click events are sent, and the gold panel and
		// needMoreGold window open.
		Assert.Equal((400, 0, 0, 0f, true, true, "add_nitro_clicked add_shield_clicked"), (Cash, nitro, shield, gas, p[0].activeSelf, g.needMoreGold.activeSelf, string.Join(" ", Swrve.sent.Select(s => s.name))));
		Make<FillGasButton>("f", x => x.free = true).OnTouch();
		Assert.Equal(1f, gas);
		gas = 0;
		// A free first gas fill works without cash, once, and clears the flag.
		FillGasButton.first_free_gas = true;
		Make<FillGasButton>("f").OnTouch();
		Assert.Equal((1f, false, 400), (gas, FillGasButton.first_free_gas, Cash));
		// The default button type opens the more-gold window.
		Make<GoToStoreButtonInLevel>("s").OnTouch();
		Assert.True(g.moreGold.activeSelf);
	}

	static Buy Panel (out BuyPackes p) {
		var b = Make<Buy>("b", x => { x.priceText = T(); x.buyButton = Obj("y"); x.notEnoughGold = Obj("n"); });
		p = Make<BuyPackes>("p", x => x.buy = b);
		return b;
	}

	static BuyAbillity Ability (Buy b, int i) {
		AbillityPanel a = Make<AbillityPanel>("a", x => x.index = i);
		var y = Make<BuyAbillity>("y");
		Make<selectAbillityToBuy>("s", x => { x.buyPanel = b.gameObject; x._abilityPanel = a; x._buyAbillity = y; }).OnTouch();
		return y;
	}

	[Fact]
	public void BuyPanel () {
		Cash = 1050; health = 1;
		var b = Panel(out var p);
		GameObject h = Obj("h"), n = Obj("n"), o = Obj("o");
		Make<FullHealthPackAdd>("a", null, h);
		var f = Make<FullHealthBuyButton>("f", x => { x.price = 300; x.buyPanel = b.gameObject; x._buyPackes = p; }, o);
		Make<FullNitroBuyButton>("u", null, n);
		Frames();
		Assert.Equal((true, false), (o.activeSelf, n.activeSelf));
		f.OnTouch();
		Assert.Equal(("300", true, false), (b.priceText.text, b.buyButton.activeSelf, b.notEnoughGold.activeSelf));
		p.OnTouch();
		// Full health at 300 takes cash from 1050 to 750 and health from 1 to 3, then hides the
		// health offer.
		Assert.Equal((750, 3, false), (Cash, health, h.activeSelf));
		var y = Ability(b, 2);
		// Ability 2 is priced at 750, exactly the cash left, so buying it takes cash to 0 and the
		// level to 1.
		Assert.Equal((750, 2, itemTypes.Ability, true), (b.price, b.itemId, b.itemType, b.buyButton.activeSelf));
		y.OnTouch();
		Assert.Equal((0, 1), (Cash, abilities[2].level));
	}

	[Fact]
	public void BuyPanelWithoutCash () {
		Cash = 700; nitro = 1;
		var b = Panel(out var p);
		var n = Obj("n");
		Make<FullNitroAdd>("a", null, n);
		Ability(b, 1).OnTouch();
		Assert.Equal((700, 0, true), (Cash, abilities[1].level, b.notEnoughGold.activeSelf));
		Make<FullNitroBuyButton>("f", x => { x.price = 800; x.buyPanel = b.gameObject; x._buyPackes = p; }, Obj("o")).OnTouch();
		p.OnTouch();
		// The nitro pack costs 800 against 700 cash, so nothing changes; with 800 it is bought,
		// nitro rises from 1 to 3 and the offer hides.
		Assert.Equal((itemTypes.Nitro, 700, 1, true), (p.type, Cash, nitro, n.activeSelf));
		Cash = 800;
		p.OnTouch();
		Assert.Equal((0, 3, false), (Cash, nitro, n.activeSelf));
		Cash = 9999; abilities[1].level = 4;
		Ability(b, 1).OnTouch();
		// At level 4 both the buy button and the not-enough-gold note are hidden, the price stays
		// at nitro's 800, and nothing is spent.
		Assert.Equal((800, false, false, 9999, 4), (b.price, b.buyButton.activeSelf, b.notEnoughGold.activeSelf, Cash, abilities[1].level));
	}

	/// <summary>
	/// Same day formula as the shop tests: 0 is today's offset, 1 tomorrow's.
	/// </summary>
	static int Day (int d) { return 7 - (System.DateTime.Now.DayOfYear + d) % 7; }
	static goldPack Gold (int day, int dayB = 571) {
		return Make<goldPack>("g", x => { x._value = 1000; x.isPromotable = true; x.dayA = 7; x.dayOffset = day; x.dayB = dayB; x.promotion = Obj("p"); x.timer = T(); x.valueText = T(); });
	}

	[Fact]
	public void GoldPacksAndKeys () {
		var s = Make<SpecialOfferVisable>("s");
		var g = Gold(Day(1));
		Frames();
		Assert.Equal((false, false, null), (s.gameObject.activeSelf, g.promotion.activeSelf, g.timer.text));
		g = Gold(Day(0));
		Frames();
		Assert.Equal((true, true, "1000", true), (s.gameObject.activeSelf, g.promotion.activeSelf, g.valueText.text, g.timer.text.EndsWith("s ")));
		// A second day set to today's offset turns the promotion on.
		Assert.True(Gold(Day(1), Day(0)).promotionOn);
		g.buy();
		Make<goldPack>("k", x => x.KeyPack = true).buy();
		Make<TestAddCash>("t", x => x.val = 50).OnTouch();
		// The 1000 pack plus the 50 test cash give 1050; the key pack adds 25 keys.
		Assert.Equal((1050, 25), (Cash, PlayerPrefs.GetInt("keys")));
	}
}
