/*
 * Menu button that picks an endless level. Every instance joins a shared static listener in Awake
 * and leaves it in OnDestroy. Choosing a level, by touch or with the saved id at Start, stores the
 * id, tells LockerLevel whether it is unlocked, then broadcasts the id so each chooser shows or
 * hides its frame.
 */
using UnityEngine;

public class LevelChooser : MenuButton
{
	public int id;
	/// <summary>
	/// Inverts which chooser shows its frame.
	/// </summary>
	public bool negativ;
	public static System.Action<int> levelChooserListener;
	public GameObject frame;

	public bool locked
	{
		get 
		{ 
			return false;
		}
	}

	void OnEvent(int id)
	{
		if (this.id == id) 
		{
			frame.SetActive(!negativ );
		}
		else
		{
			frame.SetActive( negativ );
		}
	}

	void Awake()
	{
		levelChooserListener += OnEvent;
	}

	void Start()
	{
		LevelChoose(LevelsManager.currentEndlessLevelId);
	}

	void OnDestroy(){
		levelChooserListener -= OnEvent;
	}
	
	public override void OnTouch ()
	{
		LevelChoose(id);
	}
	
	public static void LevelChoose(int id)
	{
		LevelsManager.CurrentMode = LevelMode.Endless;

		if (id == 0) 
		{
			LockerLevel.lockers.Invoke(id, true);
			LevelsManager.currentEndlessLevelId = id;
		}
		else
		{
			bool stars = false;
			int s = GameSettings.Stars_BestScore;
			// Stars unlock only id 1 (best above 2) and id 2 (best above 4); other ids rely on the
			// stored flag.
			switch(id)
			{
			case 1: stars = (s > 2); break;
			case 2: stars = (s > 4); break;
			}

			if (stars == false && LevelsManager.Levels_Endless[id].GetLevel_accesible() == false)
			{
				LevelsManager.currentEndlessLevelId = id;
				LockerLevel.lockers.Invoke(id, false);
			}
			else
			{
				LevelsManager.currentEndlessLevelId = id;
				LockerLevel.lockers.Invoke(id, true);
			}
		}

		levelChooserListener.Invoke(id);
	}
}
