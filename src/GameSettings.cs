/*
 * Keeps the player's money, stock, records and settings in PlayerPrefs. Each property reads or
 * writes its own key at once, with a default for keys never written, and Save flushes them to
 * storage. Nitro and health default to the current values of the second and third abilities.
 * saveScore merges the saved score into a ten-slot leaderboard that is also kept in PlayerPrefs.
 */
using UnityEngine;
using System;

public static class GameSettings {

	/// <summary>
	/// Entry 0 of each ability is the free starting level: at level 0 the engine gives 100, and its
	/// next level costs 1000 and gives 110.
	/// </summary>
	public static Ability[] abilities = {
		new Ability("engine", new int[]{ 100, 110, 120, 130, 140 }, new int[]{ 0, 1000, 2500, 5000, 10000 }),
		new Ability("nitroTank", new int[]{ 3, 4, 5, 6, 7 }, new int[]{ 0, 750, 1500, 3000, 6000 }),
		new Ability("health", new int[]{ 3, 4, 5, 6, 7 }, new int[]{ 0, 750, 1500, 3000, 6000 })
	};

	public static int[] leaderBoard_score = new int[10];

	public static int Cash {
		get{ return PlayerPrefs.GetInt("cash", 0); }
		set{ PlayerPrefs.SetInt("cash", value); }
	}

	public static int nitro {
		// Until nitro is first written it follows the nitroTank upgrade: 3 at level 0 and 4 after
		// one purchase.
		get{ return PlayerPrefs.GetInt("nitro", abilities[1].currentVal()); }
		set{ PlayerPrefs.SetInt("nitro", value); }
	}

	public static int health {
		get{ return PlayerPrefs.GetInt("health", abilities[2].currentVal()); }
		set{ PlayerPrefs.SetInt("health", value); }
	}

	public static int shield {
		get{ return PlayerPrefs.GetInt("shield", 0); }
		set{ PlayerPrefs.SetInt("shield", value); }
	}

	public static float gas {
		get{ return PlayerPrefs.GetFloat("gas", 1f); }
		set{ PlayerPrefs.SetFloat("gas", value); }
	}

	public static int score {
		get{ return PlayerPrefs.GetInt("score", 0); }
		set{ PlayerPrefs.SetInt("score", value); }
	}

	public static float speed {
		get{ return PlayerPrefs.GetFloat("speed", 0f); }
		set{ PlayerPrefs.SetFloat("speed", value); }
	}

	public static float speedRecord {
		get{ return PlayerPrefs.GetFloat("speedRecord", 0f); }
		set{ PlayerPrefs.SetFloat("speedRecord", value); }
	}

	public static int lastStars {
		get{ return PlayerPrefs.GetInt("lastStars", 0); }
		set{ PlayerPrefs.SetInt("lastStars", value); }
	}

	public static int Stars_BestScore {
		get{ return PlayerPrefs.GetInt("Stars_BestScore", 0); }
		// Only a higher value is stored: with 5 saved, setting 3 leaves 5.
		set{ if (Stars_BestScore < value) PlayerPrefs.SetInt("Stars_BestScore", value); }
	}

	public static int CashErnedForNewScore {
		get{ return PlayerPrefs.GetInt("CashErnedForNewScore", 0); }
		set{ PlayerPrefs.SetInt("CashErnedForNewScore", value); }
	}

	public static int totalGames {
		get{ return PlayerPrefs.GetInt("totalGames", 0); }
		set{ PlayerPrefs.SetInt("totalGames", value); }
	}

	public static int Number_of_sessions {
		get{ return PlayerPrefs.GetInt("Number_of_sessions", 0); }
		set{ PlayerPrefs.SetInt("Number_of_sessions", value); }
	}

	public static bool summary {
		get{ return PlayerPrefs.GetInt("summary", 0) == 1; }
		set{ PlayerPrefs.SetInt("summary", value ? 1 : 0); }
	}

	public static void Save() {
		PlayerPrefs.Save();
	}

	public static void BuyGas() {
		gas = 1f;
		FillGasButton.first_free_gas = false;
	}

	public static void reset() {
		PlayerPrefs.DeleteAll();
	}

	// metres per second to the player's unit
	public static float returnSpeedInUnits( float speed ) {
		// Any unit other than "MPH" uses the km/h factor, so 10 m/s gives 36 for KM/H and about
		// 22.37 for MPH.
		return speed * ( UnitString() == "MPH" ? 2.23694f : 3.6f );
	}

	public static string UnitString() {
		return PlayerPrefs.GetString("speedUnit", "KM/H");
	}

	public static DateTime GetLastTimeForGas() {
		// Ticks are stored as a string; when none are saved, "0" gives the smallest DateTime.
		return new DateTime( long.Parse( PlayerPrefs.GetString("lastTimeForGas", "0") ) );
	}

	public static void SetOneFreeGas() {
		PlayerPrefs.SetString("lastTimeForGas", DateTime.Now.Ticks.ToString());
		FillGasButton.first_free_gas = true;
	}

	public static void LoadLeaderBoards() {
		for ( int i = 0; i < leaderBoard_score.Length; i++ ) {
			leaderBoard_score[i] = PlayerPrefs.GetInt("leaderBoard_score" + i, 0);
		}
	}

	public static void saveScore() {
		LoadLeaderBoards();
		int s = score;
		// Inserts the score into the descending board, pushes displaced values down and drops the
		// last one. With 50, 30, 10, 0 and a score of 40, the first four become 50, 40, 30, 10; a
		// tie displaces nothing.
		for ( int i = 0; i < leaderBoard_score.Length; i++ ) {
			if ( s > leaderBoard_score[i] ) {
				int t = leaderBoard_score[i];
				leaderBoard_score[i] = s;
				s = t;
			}
			PlayerPrefs.SetInt("leaderBoard_score" + i, leaderBoard_score[i]);
		}
		Save();
	}
}
