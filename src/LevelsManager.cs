/*
 * LevelMode is a fixed set of three named modes. LevelsManager holds static lists of levels per
 * type, filled in Awake through the Level constructor, plus the saved current level id for each
 * mode. From these it resolves the current level for the selected mode. Awake must run before any
 * code indexes the lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelMode
{
	string name;
	LevelMode(string name)
	{
		this.name = name;
	}
	
	public static LevelMode Endless = new LevelMode("endless");
	public static LevelMode Career  = new LevelMode("career");
	public static LevelMode Multiplayer = new LevelMode("multiplayer");
	
	/// <summary>
	/// Declared without override, so it applies only through a LevelMode reference, as in
	/// currentLevel.
	/// </summary>
	public string ToString()
	{
		return name;
	}
}

public class LevelsManager : MonoBehaviour {
	
	/**
	* Vars
	**/
	public static string MainMenuName = "main_menu";
	
	public static List<Level> Levels_Endless      = new List<Level>();
	public static List<Level> Levels_Career        = new List<Level>();
	public static List<Level> Levels_Multiplayer = new List<Level>();
	
	public static LevelMode CurrentMode = LevelMode.Endless;
	public static Level last_level = null;
		
	/**
	* Take info about current level number
	**/
	public static int currentEndlessLevelId
	{
		get{ return PlayerPrefs.GetInt("levelCh", 0);}
		set{ PlayerPrefs.SetInt("levelCh", value);   }
	}
	
	public static int currentCareerLevelId
	{
		get{ return PlayerPrefs.GetInt("levelChCareerId", 0);	}
		set{ PlayerPrefs.SetInt("levelChCareerId",value);}
	}
	
	public static int currentMultiplayerLevelId
	{
		get{ return PlayerPrefs.GetInt("levelChMultiplayerId", 0);}
		set{ PlayerPrefs.SetInt("levelChMultiplayerId", value);   }
	}
	
	/// <summary>
	/// Uses the endless id whatever the current mode.
	/// </summary>
	public static int currentLevelNumber
	{
		get{ return currentEndlessLevelId + 1; }
	}
	
	public static Level currentLevel
	{
		get 
		{
			// Picks the list by mode name; any other name falls back to endless.
			switch(CurrentMode.ToString())
			{
			case "endless":     return Levels_Endless[currentEndlessLevelId];
			case "career":       return Levels_Career[currentCareerLevelId];
			case "multiplayer": return Levels_Multiplayer[currentMultiplayerLevelId];
			}
			
			return Levels_Endless[currentEndlessLevelId];
		}
	}

	/// <summary>
	/// True when the selected level is the same object as the last one run.
	/// </summary>
	public static bool Replay{ get {return currentLevel == last_level;}}
	public static bool IsInMainMenu
	{ 
		get {return Application.loadedLevelName == MainMenuName;}
	}
	
	public class ModeStat 
	{
		Level.LevelType type = default(Level.LevelType);
		ModeStat(){}
		ModeStat(Level.LevelType type)
		{
			this.type = type;
		}
		
		public static ModeStat Career    = new ModeStat(Level.LevelType.career);
		public static ModeStat Endless    = new ModeStat(Level.LevelType.endless);
		public static ModeStat Multiplayer = new ModeStat(Level.LevelType.multiplayer);
		
		public int TopReachedLevel
		{
			get
			{
				// Highest id among levels with at least one attempt; attempts on ids 0 and 2 give
				// 2, and no attempts give 0.
				int topReached = 0;
				List<Level> levels = type == Level.LevelType.career ? LevelsManager.Levels_Career
					: type == Level.LevelType.multiplayer ? LevelsManager.Levels_Multiplayer
					: LevelsManager.Levels_Endless;
				foreach(Level l in levels)
				{
					if (l.type == type && l.levelStatistic.Attempts > 0) 
					{
						topReached = l.id > topReached ? l.id : topReached;
					}
				}
				return topReached;
			}
		}
	}
	
	void Awake()
	{
		//== Career =============================================================
		new Level("level_fast_road", Level.LevelType.career, Level.ScenarioType.PursuitRun);
		new Level("level_road_66", Level.LevelType.career, Level.ScenarioType.GoldRun);
		new Level("level_fast_road", Level.LevelType.career, Level.ScenarioType.EscapeRun);

		//== Endless ============================================================
		new Level("level_fast_road", Level.LevelType.endless);
		new Level("level_night", Level.LevelType.endless);
		new Level("level_storm_drains", Level.LevelType.endless);

	}
}
