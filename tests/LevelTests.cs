/*
 * Tests level choosing, locking, running and statistics through LevelsManager's static state. Each
 * test builds a menu with Menu: three choosers, each the parent of a lock with the same index,
 * after Scene's constructor has emptied the level lists, prefs and recorded events. The assertions
 * expect LevelsManager to fill Levels_Endless and Levels_Career. Swrve.sent records every
 * analytics event, so tests can compare event names in order.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static LevelsManager;

public class LevelTests : Scene {

	/// <summary>
	/// Index-aligned: k[i] is built as a child of c[i] and shares its id.
	/// </summary>
	LevelChooser[] c = new LevelChooser[3];
	LockerLevel[] k = new LockerLevel[3];

	void Menu () {
		// DontDestroyOnLoad keeps the events manager alive through the Application.LoadLevel calls
		// in the run tests.
		Object.DontDestroyOnLoad(Make<SWRVE_EventsManager>("S", s => s.gameObject.AddComponent<SWRVE_Attributes_Manager>()));
		Make<LevelsManager>("LM");
		for (int i = 0; i < 3; i++) {
			// Make runs the lambda before returning, so each capture of the loop variable still
			// sees that pass's value: ids 0, 1, 2.
			c[i] = Make<LevelChooser>("L", b => { b.id = i; b.frame = Obj("F"); });
			k[i] = Make<LockerLevel>("K", l => { l.id = i; l.lockObject = Obj("Lock"); }, c[i].gameObject);
		}
		// One frame lets the new components start, so the first assertions see the initial frame
		// and lock states.
		Frames();
	}

	/// <summary>
	/// Selects the level through the static LevelChoose, then reports whether that level's lock
	/// object is showing.
	/// </summary>
	bool Locked (int id) {
		LevelChooser.LevelChoose(id);
		return k[id].lockObject.activeSelf;
	}

	[Fact]
	public void ChoosingALevelMarksItsFrameAndShowsItsLock () {
		Menu();
		Assert.True(c[0].frame.activeSelf);
		Assert.False(k[0].lockObject.activeSelf);
		c[2].OnTouch();
		Assert.Equal(2, currentEndlessLevelId);
		Assert.True(k[2].lockObject.activeSelf);
		Assert.True(k[1].lockObject.activeSelf);
		Assert.True(c[2].frame.activeSelf);
		Assert.False(c[0].frame.activeSelf);
		Assert.Same(Levels_Endless[2], currentLevel);
		// currentLevel follows the mode: Career with id 1 yields Levels_Career[1], and touching a
		// chooser returns it to the endless list.
		CurrentMode = LevelMode.Career;
		currentCareerLevelId = 1;
		Assert.Same(Levels_Career[1], currentLevel);
		c[0].OnTouch();
		Assert.Same(Levels_Endless[0], currentLevel);
	}

	[Fact]
	public void StarsOrAnUnlockOpenLevelsOneAndTwo () {
		Menu();
		// Star thresholds as asserted: level 1 stays locked at 2 stars and opens at 3; level 2
		// stays locked at 4 and opens at 5.
		Level.SaveStars(2);
		Assert.True(Locked(1));
		Level.SaveStars(3);
		Assert.False(Locked(1));
		Level.SaveStars(4);
		Assert.True(Locked(2));
		// Making the career entry accessible leaves the endless lock shut; only the endless entry
		// opens it.
		Levels_Career[2].SetLevel_accesible();
		Assert.True(Locked(2));
		Levels_Endless[2].SetLevel_accesible();
		Assert.False(Locked(2));
		Levels_Endless[2].SetLevel_accesible(false);
		Level.SaveStars(5);
		Assert.False(Locked(2));
	}

	[Fact]
	public void RunningALevelLoadsItsSceneThroughTheLoadingScene () {
		Application.LoadLevel(MainMenuName);
		Menu();
		c[2].OnTouch();
		Level l = currentLevel;
		l.Run();
		Assert.Equal(1, l.levelStatistic.Attempts);
		Assert.Equal(new[] { "level.begins", "level.action_after_roadblock" }, Swrve.sent.Select(e => e.name));
		Assert.Equal("loadingScene", Application.loadedLevelName);
		// The loader only moves on from "loadingScene" to the level's own scene after a frame has
		// run.
		Make<LoadingSceneLoader>("Loader");
		Frames();
		Assert.Equal("level_storm_drains", Application.loadedLevelName);
		GameSettings.score = 70;
		l.End();
		Assert.Equal(70, l.levelStatistic.TopScore);
		Assert.Equal("level.ends", Swrve.sent[2].name);
		Assert.Equal(2, ModeStat.Endless.TopReachedLevel);
		// Career's TopReachedLevel is expected to follow attempts: one attempt on index 1 gives 1.
		Levels_Career[1].levelStatistic.Attempts = 1;
		Assert.Equal(1, ModeStat.Career.TopReachedLevel);
		// lastStars keeps the latest save (1), while Stars_BestScore keeps the highest (3).
		Level.SaveStars(3);
		Level.SaveStars(1);
		Assert.Equal(1, GameSettings.lastStars);
		Assert.Equal(3, GameSettings.Stars_BestScore);
	}

	[Fact]
	public void ARunAgainIsAReplayAndAnotherLevelIsNot () {
		Application.LoadLevel(MainMenuName);
		Menu();
		Level l = currentLevel;
		l.Run();
		Application.LoadLevel(l.scene_name);
		Frames();
		// Running the level already loaded counts as a replay: the scene reloads, so
		// timeSinceLevelLoad is 0, and Replay_attempts becomes 1.
		l.Run();
		Assert.Equal(l.scene_name, Application.loadedLevelName);
		Assert.Equal(0f, Time.timeSinceLevelLoad);
		Assert.Equal(2, l.levelStatistic.Attempts);
		Assert.Equal(1, Level.Replay_attempts);
		currentEndlessLevelId = 1;
		currentLevel.Run();
		Assert.Equal(0, Level.Replay_attempts);
		Assert.Same(Levels_Endless[1], last_level);
		// Only the roadblock events match "block"; their actions go first run, restart, other
		// level.
		Assert.Equal(new[] { "run_another_level", "restart", "run_another_level" },
			Swrve.sent.Where(e => e.name.EndsWith("block")).Select(e => e.payload["action"]));
	}

	[Fact]
	public void EndKeepsTheFirstRunAndTheBestOfEachStatistic () {
		Menu();
		Level l = Levels_Endless[0];
		LevelStatistic s = l.levelStatistic;
		s.Attempts = 1;
		Assert.True(s.IsFirstTime);
		GameSettings.score = 100;
		GameSettings.speed = 50f;
		GameSettings.lastStars = 3;
		GameSettings.CashErnedForNewScore = 20;
		l.End();
		s.Attempts = 2;
		Assert.False(s.IsFirstTime);
		GameSettings.score = 50;
		GameSettings.speed = 60f;
		GameSettings.lastStars = 1;
		GameSettings.CashErnedForNewScore = 5;
		// Menu ran one 0.1 s frame before the first End and two more run here, giving the expected
		// first time of 0.1 and longest of 0.3.
		Frames(2);
		l.End();
		Assert.Equal(0.1f, s.FirstTime, 3);
		Assert.Equal(0.3f, s.LongestTime, 3);
		// FirstTimeCashEarned keeps only the first run's 20, and each Top value keeps the larger
		// of the two runs: score 100 over 50, speed 60 over 50.
		Assert.Equal(20, s.FirstTimeCashEarned);
		Assert.Equal(100, s.TopScore);
		Assert.Equal(60f, s.TopSpeed);
		Assert.Equal(3, s.TopStar);
		Assert.Equal(20, s.TopCashErned);
	}
}
