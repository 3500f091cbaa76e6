/*
 * Describes one playable level and, when constructed, adds itself to the LevelsManager list for
 * its type, taking its position there as its id. Unlock flags are kept in PlayerPrefs under keys
 * built from type and id, and statistics come through LevelStatistic. Run counts an attempt,
 * reports events, records itself as last_level and loads a scene; End then writes the run's
 * results into the statistics and pushes attribute and currency updates.
 */
using UnityEngine;

public class Level
{
	/**
	 * Vars
	 **/
	public LevelType type;
	public ScenarioType scenario;
	public int id;
	public string scene_name;
	
	/**
	 * Types Of Level and Scenario
	 **/
	public enum LevelType{ endless, career, multiplayer };
	public enum ScenarioType{ Normal, PursuitRun, GoldRun, EscapeRun, Test };
	
	/**
	 * Construct
	 **/
	public Level(string _scene_name, LevelType _type = LevelType.endless, ScenarioType _scenario = ScenarioType.Normal)
	{
		scene_name  = _scene_name;
		type = _type;
		scenario          = _scenario;
		// The id is the list count before adding, so ids are 0-based positions; the third career
		// level created gets id 2.
		switch (_type) 
		{
		case LevelType.endless:
			id = LevelsManager.Levels_Endless.Count;
			LevelsManager.Levels_Endless.Add(this);
			break;
		case LevelType.career:
			id = LevelsManager.Levels_Career.Count;
			LevelsManager.Levels_Career.Add(this);
			break;
		case LevelType.multiplayer:
			id = LevelsManager.Levels_Multiplayer.Count;
			LevelsManager.Levels_Multiplayer.Add(this);
			break;
		}
	}
	
	/**
	 * Vars
	 **/
	LevelStatistic _levelStatistic;
	/// <summary>
	/// Counts consecutive replays of the same level; reset to 0 when a different level runs.
	/// </summary>
	public static int Replay_attempts = 0;
	
	public int number
	{
		get {return id + 1;}
	}
	
	public string name
	{
		// Key prefix for LevelStatistic; for example, career id 2 gives "level_career_2".
		get {return "level_" + type.ToString("G") + "_" + id;}
	}
	
	public LevelStatistic levelStatistic
	{
		get
		{
			// When the field is null, each access builds a fresh wrapper; every statistic lives in
			// PlayerPrefs, so separate wrappers see the same values.
			if(_levelStatistic == null)
				return new LevelStatistic(this);
			return _levelStatistic;
		}
	}
	
	public static void SaveStars(int n)
	{
		GameSettings.lastStars = n;
		GameSettings.Stars_BestScore = n;
	}
	
	public bool GetLevel_accesible()
	{
		// The first level of each type is always open; the others need a stored nonzero flag.
		if (id == 0) {
			return true;
		}
		switch(type)
		{
		case LevelType.endless: return PlayerPrefs.GetInt("levelChBLOCK" + id, 0) == 0? false:true; 
		case LevelType.career: return PlayerPrefs.GetInt("levelChCareerBLOCK" + id, 0) == 0? false:true;
		case LevelType.multiplayer: return PlayerPrefs.GetInt("levelChMultiplayerBLOCK" + id, 0) == 0? false:true;
		}
		return false;
	}
	
	public void SetLevel_accesible(bool acces = true)
	{
		switch(type)
		{
		case LevelType.endless:
			PlayerPrefs.SetInt("levelChBLOCK" + id, acces? 1 : 0); 
			break;
		case LevelType.career:
			PlayerPrefs.SetInt("levelChCareerBLOCK" + id, acces? 1 : 0);
			break;
		case LevelType.multiplayer:
			PlayerPrefs.SetInt("levelChMultiplayerBLOCK" + id, acces? 1 : 0);
			break;
		}
	}

	/**
	 * Player start the level
	 **/
	public void Run()
	{
		// Attempts is raised here, before End, so IsFirstTime (Attempts == 1) holds at the end of
		// the first run.
		levelStatistic.Attempts++;
		
		SingletonBehaviour<SWRVE_EventsManager>.instance.LevelBegins ();

		// Replay compares the current level with last_level, so it must be read before last_level
		// is updated below.
		if (LevelsManager.Replay)
		{
			SingletonBehaviour<SWRVE_EventsManager>.instance.ActionAfterRoadBlock ("restart");
			Replay_attempts++;
		} 
		else 
		{
			SingletonBehaviour<SWRVE_EventsManager>.instance.ActionAfterRoadBlock ("run_another_level");
			Replay_attempts = 0;
		}
		
		LevelsManager.last_level = this;

		// From the main menu, play goes through the loading scene; otherwise the current scene is
		// reloaded to restart.
		if (LevelsManager.IsInMainMenu)
		{
			Application.LoadLevel("loadingScene");
		}
		else
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	public void End ()
	{
		if (levelStatistic.IsFirstTime)
		{
			levelStatistic.FirstTime = Time.timeSinceLevelLoad;
			levelStatistic.FirstTimeCashEarned = GameSettings.CashErnedForNewScore;
		}
		
		// These setters store only larger values, so they keep best results; the first-time values
		// above overwrite.
		levelStatistic.LongestTime 	  = Time.timeSinceLevelLoad;
		levelStatistic.TopScore   	  = GameSettings.score;
		levelStatistic.TopSpeed   	  = GameSettings.speed;
		levelStatistic.TopStar 	  	  = GameSettings.lastStars;
		levelStatistic.TopCashErned 	  = GameSettings.CashErnedForNewScore;
		
		SingletonBehaviour<SWRVE_EventsManager>.instance.LevelEnds (true);
		SingletonBehaviour<SWRVE_Attributes_Manager>.instance.UpdateUserAttributes ();
		SingletonBehaviour<SWRVE_Attributes_Manager>.instance.UpdateUserCurrencies ();
	}
	
	public void Exit()
	{
	}
	
}
