/*
 * Xunit tests that build small scenes with Scene's Obj and Make helpers, set GameSettings and
 * PlayerPrefs values, run Frames, then check the texts, scales and flags produced by the HUD,
 * widgets, alerts, debug tools and settings rules. Text is read from a TextMesh on the tested
 * component, so each component that writes text is made with one.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameStateTests : Scene {

	/// <summary>
	/// Makes an object with a MeshRenderer so its material's offsets and scales can be read back.
	/// </summary>
	static GameObject R () { GameObject o = Obj("r"); o.AddComponent<MeshRenderer>(); return o; }
	static string T (Component c) { return c.GetComponent<TextMesh>().text; }
	/// <summary>
	/// Makes a T whose object also carries a TextMesh, for components that write text.
	/// </summary>
	static T M<T> () where T : Component { return Make<T>("m", x => x.gameObject.AddComponent<TextMesh>()); }

	[Fact]
	public void HudFollowsTheCar () {
		GameObject car = Obj("car");
		car.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 10.5f);
		Make<PlayerManager>("p", p => { p.player = car; p.carMovement = car.AddComponent<CarMovement>(); p.carMovement.speed = 40; p.damage = 0.5f; });
		HudManager h = Make<HudManager>("h", x => { x.hud = Obj("u"); x.coinIcon = Obj("c"); x.nitroIcon = Obj("n"); x.healthIcon = R(); x.speedBar = R(); x.hpCircleBar = R(); x.speed = M<VelocityText>(); });
		PlayerManager.Score.collected = true;
		Frames(2);
		GameSettings.health = 2;
		GameSettings.nitro = 1;
		Frames();
		// The collected flag, set before any frame ran, is expected to be cleared by the frames.
		Assert.False(PlayerManager.Score.collected);
		Assert.Equal(new[] { 1.54, 2.5, 2.5 }, new[] { h.coinIcon, h.nitroIcon, h.healthIcon }.Select(i => Math.Round(i.transform.localScale.x, 2)));
		// 10.5 m/s times 3.6 is 37.8 km/h, so the expected "37" means the speed is cut, not
		// rounded.
		Assert.Equal("37", T(h.speed));
		Assert.Equal(0.4f, h.speedBar.renderer.material.GetTextureOffset("_MainTex").x, 4);
		Assert.Equal(0.5f - 0.25f / 2.85f, h.hpCircleBar.renderer.material.GetTextureOffset("_MainTex").x, 4);
	}

	[Fact]
	public void HudWidgets () {
		GameSettings.gas = 0.25f;
		GameSettings.speed = 10.5f;
		GameSettings.speedRecord = 50.5f;
		GameSettings.lastStars = 1;
		GameSettings.score = 70;
		GameSettings.saveScore();
		// Stamps the last gas time as five minutes ago.
		PlayerPrefs.SetString("lastTimeForGas", DateTime.Now.AddSeconds(-300).Ticks.ToString());
		GasBar b = Make<GasBar>("b", x => { x.full = R(); x.empty = R(); });
		GasGauge n = Make<GasGauge>("n", x => x.endPoint = 100);
		SpeedSummary s = Make<SpeedSummary>("s", x => { x.lastSpeed = M<VelocityText>(); x.topSpeed = M<VelocityText>(); x.topSpeed.unit = true; x.showGreatnes = true; x.great = new[] { Obj("0"), Obj("1"), Obj("2") }; });
		VelocityUnitText u = M<VelocityUnitText>();
		scoreRecordUpdateText r = M<scoreRecordUpdateText>();
		Frames();
		Assert.Equal(0.25f, b.full.renderer.material.GetTextureScale("_MainTex").x);
		Assert.Equal(0.75f, b.empty.renderer.material.GetTextureScale("_MainTex").x);
		Assert.Equal(50f, n.transform.localRotation.eulerAngles.y, 0);
		Assert.Equal("37", T(s.lastSpeed));
		// 50.5 × 3.6 = 181.8, shown as "181 KM/H"; only topSpeed has unit set, so only it carries
		// the unit text.
		Assert.Equal("181 KM/H", T(s.topSpeed));
		// lastStars is 1, so only the second of the three great objects is expected to be active.
		Assert.Equal(new[] { false, true, false }, s.great.Select(g => g.activeSelf));
		Assert.Equal("KM/H", T(u));
		// Expects the score of 70 saved earlier.
		Assert.Equal("70", T(r));
	}

	[Fact]
	public void Alerts () {
		Make<PlayerManager>("p");
		Allerts a = M<Allerts>();
		Assert.Same(a.gameObject, PlayerManager.instance.allerter);
		a.bonusAllert();
		Frames();
		Assert.Equal("BONUS", T(a));
		a.customizeAllert("X", 2);
		a.ChestMultiplier();
		a.damageAllert();
		Frames();
		// Three alerts are raised in one frame, and the first one, "X", is still the one expected
		// on screen.
		Assert.Equal("X", T(a));
		Frames(25);
		// After 25 more frames the alert text is expected to be empty.
		Assert.Equal("", T(a));
		PlayerManager.Score.ChestMultiplier = 3;
		a.ChestMultiplier();
		PlayerManager.Score.ChestMultiplier = 1;
		Frames();
		// ChestMultiplier was set back to 1 before the frame ran, so "x3" shows the text is built
		// at the call.
		Assert.Equal("Chests value x3", T(a));
		Frames(25);
		for (int i = 0; i < 2; i++) {
			// 185.5 / 3.6 m/s is 185.5 km/h, expected as "185" the first time and as nothing on
			// the repeat.
			a.speedAllert(185.5f / 3.6f);
			Frames();
			Assert.Equal(i == 0 ? "185" : "", T(a));
			Frames(25);
		}
		// The first speed alert is also expected to store achievement0.
		Assert.Equal(1, PlayerPrefs.GetInt("achievement0"));
	}

	[Fact]
	public void DebugTools () {
		Make<MainMenu_CarControler>("m").GetSettingsForCar(2);
		GameSettings.Cash = 90;
		GameSettings.summary = true;
		Make<DebugButton>("b", x => x.type = DebugButton.DebutButtonAction.RESET).OnTouch();
		// RESET is expected to zero Cash, clear summary and set currentCar back to 0.
		Assert.True(GameSettings.Cash == 0 && !GameSettings.summary);
		Assert.Equal(0, PlayerPrefs.GetInt("currentCar", -1));
		DebugManager d = Make<DebugManager>("d");
		GameObject off = Make<EnableIfDebugMode>("e").gameObject;
		Frames();
		d.debug_mode = true;
		GameObject on = Make<EnableIfDebugMode>("e").gameObject;
		TextWriter o = Console.Out;
		StringWriter w = new StringWriter();
		// Console output is captured while testRandomChest runs its frame, then restored.
		Console.SetOut(w);
		Make<testRandomChest>("t", x => x.probality = new[] { 0.1f, 0f, 0.9f });
		Frames();
		Console.SetOut(o);
		// The EnableIfDebugMode made while debug mode was off is destroyed; the one made after it
		// was switched on remains.
		Assert.True(off == null && on != null);
		// Expects one line per index, each probability printed with two decimals.
		Assert.Contains("i = 0 p = 0.10\ni = 1 p = 0.00\ni = 2 p = 0.90", w.ToString());
	}

	[Fact]
	public void SettingsRules () {
		foreach (int s in new[] { 5, 30, 10, 1, 2, 3, 4, 6, 7, 8, 9, 20 }) {
			GameSettings.score = s;
			GameSettings.saveScore();
		}
		// Twelve scores were saved, and only the ten highest stay, in descending order, so 1 and 2
		// drop out.
		Assert.Equal(new[] { 30, 20, 10, 9, 8, 7, 6, 5, 4, 3 }, GameSettings.leaderBoard_score);
		GameSettings.Stars_BestScore = 3;
		GameSettings.Stars_BestScore = 1;
		// A lower value does not replace the best star score.
		Assert.Equal(3, GameSettings.Stars_BestScore);
		Ability a = GameSettings.abilities[1];
		Assert.Equal(new[] { 3, 3, 750 }, new[] { GameSettings.nitro, GameSettings.health, a.priceNext() });
		Assert.True(a.isNext());
		a.level = 4;
		Assert.False(a.isNext());
		// Raising this ability to level 4 ends its next step and lifts nitro from 3 to 7.
		Assert.Equal(7, GameSettings.nitro);
		PlayerPrefs.SetString("speedUnit", "MPH");
		VelocityText v = M<VelocityText>();
		v.unit = true;
		v.speed = 10;
		VelocityUnitText u = M<VelocityUnitText>();
		Frames();
		// With speedUnit set to MPH, 10 m/s is about 22.4 mph, expected as "22 MPH".
		Assert.Equal("22 MPH", T(v));
		Assert.Equal("MPH", T(u));
		GameSettings.gas = 0;
		GameSettings.SetOneFreeGas();
		Assert.True(FillGasButton.first_free_gas);
		// With an empty tank, SetOneFreeGas sets the free-gas flag and stamps the last gas time as
		// now.
		Assert.InRange((DateTime.Now - GameSettings.GetLastTimeForGas()).TotalSeconds, 0, 5);
		GameSettings.BuyGas();
		// BuyGas fills the tank to 1 and uses up the free gas.
		Assert.Equal(1f, GameSettings.gas);
		Assert.False(FillGasButton.first_free_gas);
	}
}
