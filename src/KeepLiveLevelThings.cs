/*
 * Keeps one copy of this object alive across scene loads and puts a list of level objects to sleep
 * or wakes them on each load. In the main menu or the "loadingScene" scene it sleeps them and
 * turns the main menu sound on; in any other scene it wakes them and turns the sound off.
 */
using UnityEngine;
using System.Collections.Generic;

public class KeepLiveLevelThings : SingletonBehaviour<KeepLiveLevelThings>
{
	public List<GameObject> ThingsToManage = new List<GameObject>();

	public AudioSource mainMenuSound;
	/// <summary>
	/// Static, so it survives scene loads: a copy arriving with a later scene is destroyed at once.
	/// </summary>
	static bool objectCreated = false;

	void Awake()
	{
		if (!objectCreated) 
		{
			objectCreated = true;
			DontDestroyOnLoad (gameObject);
			// Awake runs this handler itself so the first scene gets the same setup; the index is
			// not used.
			OnLevelWasLoaded(0);
		} else {
			DestroyImmediate(gameObject);
		}
	}

	void OnLevelWasLoaded(int i) 
	{
		if (LevelsManager.IsInMainMenu) 
		{
			SleepForLevel ();
		}
		else if (Application.loadedLevelName == "loadingScene")
		{
			SleepForLoadingLevel ();
		}
		else
		{
			WakeUpForLevel ();
		}
	}

	public void WakeUpForLevel()
	{
		foreach (GameObject obj in ThingsToManage) 
		{
			((IWakeUp)obj.GetComponent(typeof(IWakeUp))).WakeUp ();
		}
		mainMenuSound.gameObject.SetActive(false);
	}

	public void SleepForLoadingLevel()
	{
		foreach (GameObject obj in ThingsToManage) 
		{
			((IWakeUp)obj.GetComponent(typeof(IWakeUp))).Sleep ();
		}
		mainMenuSound.gameObject.SetActive(true);
	}

	public void SleepForLevel()
	{
		foreach (GameObject obj in ThingsToManage) 
		{
			((IWakeUp)obj.GetComponent(typeof(IWakeUp))).Sleep ();
		}
		mainMenuSound.gameObject.SetActive(true);
	}
}
