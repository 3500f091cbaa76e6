/*
 * Per-level statistics read from and written to PlayerPrefs under keys prefixed with the level's
 * name, so the Level is its only state. The Top values and LongestTime keep maxima because their
 * setters write only larger values; Attempts and the first-time values overwrite.
 */
using UnityEngine;

public class LevelStatistic 
{
	Level level;
	public LevelStatistic(Level level)
	{
		this.level = level;
	}
	
	public int Attempts
	{
		get{return PlayerPrefs.GetInt(level.name+"attempts");}
		set{PlayerPrefs.SetInt(level.name+"attempts", value); }
	}
	
	public bool IsFirstTime
	{
		// True only while exactly one Run has counted an attempt.
		get{ return Attempts == 1;}
	}
	
	public float FirstTime
	{
		// Defaults to 1 when never stored.
		get{return PlayerPrefs.GetFloat(level.name+"_firstTime", 1);}
		set{PlayerPrefs.SetFloat(level.name+"_firstTime", value); }
	}
	
	public int TopScore
	{
		get{return PlayerPrefs.GetInt(level.name+"_topScore");}
		set{if(TopScore < value)PlayerPrefs.SetInt(level.name+"_topScore", value);}
	}
	
	public int FirstTimeCashEarned
	{
		get{return PlayerPrefs.GetInt(level.name+"_firstCashEarned");}
		set{PlayerPrefs.SetInt(level.name+"_firstCashEarned", value); }
	}
	
	public int TopCashErned
	{
		get{return PlayerPrefs.GetInt(level.name+"_topCashErned");}
		set{if(TopCashErned < value)PlayerPrefs.SetInt(level.name+"_topCashErned", value);}
	}
	
	public float TopSpeed
	{
		get{return PlayerPrefs.GetFloat(level.name+"_topSpeed");}
		set{if(TopSpeed < value)PlayerPrefs.SetFloat(level.name+"_topSpeed", value);}
	}
	
	public int TopStar
	{
		get{return PlayerPrefs.GetInt(level.name+"_topStar");}
		set{if(TopStar < value)PlayerPrefs.SetInt(level.name+"_topStar", value);}
	}
	
	public float LongestTime
	{
		get{return PlayerPrefs.GetFloat(level.name+"_longestTime");}
		set{if (LongestTime < value)PlayerPrefs.SetFloat(level.name+"_longestTime", value);}
	}
}
