/*
 * Xunit tests of the gameplay GUI. Gui builds a player car, a HUD, the managers and a GuiManager
 * whose windows are tagged "window" and kept in ws. Each test then opens and closes windows,
 * checks the pause state and which window shows, and checks the ad and analytics calls made.
 * Paused and Only are the shared checks, and Gui must run before either, since they read its
 * objects.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Flow = GameplayFlowButton.GameplayFlowButtonType;
using Earn = EarnListenerChangeStatus_type;

public class GuiTests : Scene {

	GuiManager g;
	GameObject hud;
	/// <summary>
	/// Holds every window made by W, plus the gas fill menu, for Only to check.
	/// </summary>
	List<GameObject> ws = new List<GameObject>();

	GameObject W () { GameObject w = Obj("w"); w.tag = "window"; ws.Add(w); return w; }
	static TextMesh T () { return Obj("t").AddComponent<TextMesh>(); }

	/// <summary>
	/// Creates the singletons that later steps look up by instance, such as MobManager and
	/// DebugManager.
	/// </summary>
	void Gui () {
		GameObject car = Obj("car");
		car.AddComponent<Rigidbody>();
		hud = Obj("hud");
		Make<PlayerManager>("p", p => { p.player = car; p.carMovement = car.AddComponent<CarMovement>(); });
		Make<HudManager>("h", h => { h.hud = hud; h.coinIcon = h.nitroIcon = h.healthIcon = h.speedBar = h.hpCircleBar = Obj("i"); h.coinIcon.AddComponent<MeshRenderer>(); h.speed = Make<VelocityText>("v", v => v.gameObject.AddComponent<TextMesh>()); });
		Make<GameplayCameraManager>("c"); Make<MobManager>("m"); Make<DebugManager>("d"); Make<SWRVE_EventsManager>("s");
		g = Make<GuiManager>("g", m => { m.pauseMenu = W(); m.saveMe = W(); m.rateMe = W(); m.earnVideoFailure = W(); m.nitro = W(); m.shield = W(); m.firstTimeGas = W(); m.FirstTimeGameOver = W(); m.hud = hud; m.OnHideHudObject = Obj("o"); m.tutorial = Make<Tutorial>("t"); m.GasFill = Make<FillTankMenu>("f", f => { f.timeCount = Make<TimeCount>("c"); ws.Add(f.gameObject); }); m.licznikRepairMe = Make<TimeCount>("l"); m.M_OutOfHP_D__tittle_text_mesh = T(); m.M_CarIsSmashed_D__tittle_text_mesh = T(); });
		Frames();
	}

	/// <summary>
	/// Paused means a time scale of 0 and the camera manager paused; unpaused means a scale of 1
	/// and not paused.
	/// </summary>
	static void Paused (bool p) {
		Assert.Equal(p ? 0f : 1f, Time.timeScale);
		Assert.Equal(p, GameplayCameraManager.instance.pause);
	}

	/// <summary>
	/// Each listed window must be active only if it is w; the HUD shows only when no window does,
	/// and OnHideHudObject shows only when one does.
	/// </summary>
	void Only (GameObject w) {
		Assert.All(ws, x => Assert.Equal(x == w, x.activeSelf));
		Assert.Equal(w == null, hud.activeSelf);
		Assert.Equal(w != null, g.OnHideHudObject.activeSelf);
	}

	/// <summary>
	/// Makes a flow button of type t with a TextMesh for its label.
	/// </summary>
	static GameplayFlowButton F (Flow t) { return Make<GameplayFlowButton>("b", b => { b.type = t; b.gameObject.AddComponent<TextMesh>(); }); }

	/// <summary>
	/// Makes an earn listener of type t with the back button and the watch-video and failure
	/// objects it switches.
	/// </summary>
	static EarnListenerChangeStatus E (Earn t) { return Make<EarnListenerChangeStatus>("e", e => { e.type = t; e.back = Make<BackButton>("b"); e.watchVideo = Obj("v"); e.failure = Obj("f"); }); }

	[Fact]
	public void WindowsAndBack () {
		Gui();
		// Made with the failure window as its third argument; touching it is expected to return to
		// the nitro window.
		BackButton b = Make<BackButton>("b", null, g.earnVideoFailure);
		g.NitroOut();
		Paused(true);
		Only(g.nitro);
		g.FilureWindow();
		Only(g.earnVideoFailure);
		b.OnTouch();
		Only(g.nitro);
		// Back with null is expected to close the windows and unpause.
		g.Back(null);
		Paused(false);
		Only(null);
	}

	[Fact]
	public void EndOfRunWindows () {
		Gui();
		// Makes a child of the mob manager, which RemoveAllMobs destroys when the run ends.
		GameObject mob = Obj("mob", MobManager.instance.gameObject);
		TimeCount l = g.licznikRepairMe;
		int ads = AdsScript.Instance.interstitials;
		GameSettings.health = 1;
		g.EndGameMenu();
		Assert.True(mob == null && l.run);
		Only(g.saveMe);
		Assert.Equal(ResourcesManager.M_CarIsSmashed_D__time_counter, l.timeToEnd);
		Assert.Equal(ResourcesManager.M_OutOfHP_D__tittle + ResourcesManager.M_CarIsSmashed_D__tittle, g.M_OutOfHP_D__tittle_text_mesh.text + g.M_CarIsSmashed_D__tittle_text_mesh.text);
		// With 1 health left, the save-me window opens with the smashed-car countdown running,
		// both titles are set and one interstitial is asked for.
		Assert.Equal(ads + 1, AdsScript.Instance.interstitials);
		GameSettings.health = 0;
		g.EndGameMenuAtCareer();
		// At 0 health the career ending switches to the out-of-HP countdown.
		Assert.Equal(ResourcesManager.M_OutOfHP_D__time_counter, l.timeToEnd);
		// Expects asked to hold exactly one Chartboost request at this point.
		Assert.Single(Chartboost.asked);
		g.SuccessfulLevelMenuAtCareer();
		Only(g.FirstTimeGameOver);
		g.ShieldOut();
		Paused(true);
		Only(g.shield);
	}

	[Fact]
	public void GasWindows () {
		Gui();
		TimeCount c = g.GasFill.timeCount;
		TextMesh t = c.gameObject.AddComponent<TextMesh>();
		// Cleared first, so the test can see GasOutFirstTime set it.
		FillGasButton.first_free_gas = false;
		g.GasOutFirstTime();
		Paused(true);
		Only(g.firstTimeGas);
		Assert.True(FillGasButton.first_free_gas && !c.run);
		// The first-time gas window sets 1200 seconds without starting the count.
		Assert.Equal(1200f, c.timeToEnd);
		g.GasOut(1);
		Only(g.GasFill.gameObject);
		Frames(3);
		// Three frames take a 1-second count down to 0.7, which means 0.1 s per frame here.
		Assert.Equal(0.7f, c.timeToEnd, 3);
		Assert.Equal("1", t.text);
		Frames(8);
		Assert.True(c.finished && !c.run);
		// The text shows "1" while 0.7 s remain and "0" once the count has finished.
		Assert.Equal("0", t.text);
	}

	[Fact]
	public void TutorialAndHudShake () {
		Gui();
		GameObject t = g.tutorial.gameObject;
		Assert.True(t.activeSelf);
		g.PauseMenu();
		Assert.False(t.activeSelf);
		g.enabled = false;
		g.enabled = true;
		// Disabling and re-enabling GuiManager is expected to bring the HUD back but not the
		// tutorial, once the tutorial has been hidden.
		Assert.True(hud.activeSelf && !t.activeSelf);
		g.damageShake = 1;
		Frames();
		// One frame takes the shake from 1 to 0.8 and moves the HUD sideways by a nonzero amount
		// of at most 0.4.
		Assert.Equal(0.8f, g.damageShake, 3);
		Assert.InRange(Mathf.Abs(hud.transform.localPosition.x), 1e-6f, 0.4f);
	}

	[Fact]
	public void RateMe () {
		Gui();
		GameSettings.Number_of_sessions = 3;
		GameSettings.totalGames = 20;
		// Three sessions and 20 games make ShowRateMe open its window and send a RateSystem event.
		g.ShowRateMe();
		Paused(true);
		Only(g.rateMe);
		Assert.Contains(Swrve.sent, e => e.name == "RateSystem");
		g.ContinueGameplay();
		DebugManager.instance.debug_mode = true;
		F(Flow.Exit).OnTouch();
		// In debug mode, before the game is rated, Exit opens the rate window instead of leaving.
		Only(g.rateMe);
		PlayerPrefs.SetInt("isRatedGame", 1);
		F(Flow.Exit).OnTouch();
		// Once the game is rated, Exit leaves the scene, and g is expected to be destroyed.
		Assert.True(g == null);
		Gui();
		GameSettings.totalGames = 21;
		g.ShowRateMe();
		// With 21 games, ShowRateMe opens nothing and loads the main menu.
		Assert.True(g == null && Application.loadedLevelName == "main_menu");
	}

	[Fact]
	public void GameplayFlowButtons () {
		Gui();
		GameplayFlowButton p = F(Flow.Pause), e = F(Flow.Exit);
		TextMesh t = e.GetComponent<TextMesh>();
		p.OnTouch();
		Paused(true);
		Only(g.pauseMenu);
		// A second Pause touch closes the pause menu and resumes.
		p.OnTouch();
		Paused(false);
		Only(null);
		int ads = AdsScript.Instance.interstitials;
		g.NitroOut();
		F(Flow.ContinueGameplay).OnTouch();
		Paused(false);
		Only(null);
		Assert.Equal("Exit", t.text);
		GameSettings.score = 40;
		Time.timeScale = 0;
		e.OnTouch();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Loading", t.text);
		// Exit from a paused game restores the time scale, shows "Loading", puts the score of 40
		// at the top of the board and loads the main menu.
		Assert.Equal(40, GameSettings.leaderBoard_score[0]);
		Assert.Equal("main_menu", Application.loadedLevelName);
		// Two interstitials are expected, counted from before NitroOut.
		Assert.Equal(ads + 2, AdsScript.Instance.interstitials);
	}

	[Fact]
	public void RewardedVideoResult () {
		Gui();
		g.ShieldOut();
		EarnListenerChangeStatus h = E(Earn.HEALTH), s = E(Earn.SHIELD);
		h.Watched(false);
		// A failed video shows the failure object and hides the watch button.
		Assert.True(h.failure.activeSelf && !h.watchVideo.activeSelf);
		g.PauseMenu();
		h.Watched(true);
		// A health reward granted while the pause menu is open goes back to the shield window,
		// still paused.
		Only(g.shield);
		Paused(true);
		s.Watched(true);
		// The shield reward closes the shield window and resumes.
		Paused(false);
		Only(null);
		DebugManager d = DebugManager.instance;
		d.adColony_debug = true;
		s.Watched(true);
		// With adColony_debug on, even a watched video counts as failed.
		Assert.True(s.failure.activeSelf);
		d.adColonyAdsState = true;
		g.ShieldOut();
		s.Watched(false);
		Paused(false);
		// With adColonyAdsState also on, an unwatched shield video is treated as watched.
		Only(null);
	}

	[Fact]
	public void ScenePersistence () {
		FixOrto f = null;
		KeepLiveLevelThings k = Make<KeepLiveLevelThings>("k", x => { f = Make<FixOrto>("f", o => { o.gameObject.AddComponent<Camera>(); o.tag = "MainCamera"; }, x.gameObject); x.ThingsToManage.Add(f.gameObject); x.mainMenuSound = Obj("s", x.gameObject).AddComponent<AudioSource>(); });
		KeepSWRVEOnLoad w = Make<KeepSWRVEOnLoad>("w");
		// Second copies of both keepers are destroyed at once, leaving the first ones.
		Assert.True(Make<KeepLiveLevelThings>("k") == null && Make<KeepSWRVEOnLoad>("w") == null);
		GameObject a = f.gameObject, m = k.mainMenuSound.gameObject;
		Assert.False(m.activeSelf);
		// Across loads, the managed camera object is expected active only in "level", and the menu
		// sound active everywhere else.
		foreach (string l in new[] { "main_menu", "level", "loadingScene" }) {
			Application.LoadLevel(l);
			Assert.Equal(l == "level", a.activeSelf);
			Assert.Equal(l != "level", m.activeSelf);
		}
		// The first keepers are expected to survive all three loads.
		Assert.True(k != null && w != null);
	}
}
