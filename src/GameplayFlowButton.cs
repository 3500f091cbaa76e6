using UnityEngine;

/// <summary>
/// 
/// ENGLISH DOC
/// 
/// Buttons responsible for interacting with gameplay flow
/// ( level starting, restart, pause )
/// 
/// Includes SWARVE events
/// </summary>
public class GameplayFlowButton : MenuButtonSWRVE {

	public enum GameplayFlowButtonType {
		ContinueGameplay, // Start gameplay
		Pause, // Pause gameplay
		Exit, // Exit gameplay (save if needed)
		Restart, // restart unrealized ( CUT OFF )
		ExitHard, // Exit without saving SWARVE MODE ONLY!!!
		ContinueGameplay_OrBack // Start or back to prev meny
	}
	
	public GameplayFlowButtonType type;
	
	
	void OnEnable() {
		switch ( type) {
		case GameplayFlowButtonType.Exit:
			
			GetComponent<TextMesh>().text = "Exit";
			
			break;
		
		default:
			break;
		}
	}
	
	public override void OnTouch() {
		
		base.OnTouch();
		
		
		switch ( type ) {

		
		case GameplayFlowButtonType.ContinueGameplay:
			SingletonBehaviour<GuiManager>.instance.ContinueGameplay();
            AdsScript.Instance.showinterstitial();
			break;
		
		case GameplayFlowButtonType.Pause:
			
			TimeManager.Pause.Switch();
			
			break;
			
		case GameplayFlowButtonType.Exit:
			GetComponent<TextMesh>().text = "Loading";
			TimeManager.Pause.TurnOff();
			
			SingletonBehaviour<PlayerManager>.instance.Save();
			
			int rated = PlayerPrefs.GetInt( "isRatedGame",0);
			if ( rated == 0 ) {
				SingletonBehaviour<GuiManager>.instance.ShowRateMe();
			} else {
				Application.LoadLevel( LevelsManager.MainMenuName );
			}
			
			AdsScript.Instance.showinterstitial();
			
			break;
		
		case GameplayFlowButtonType.Restart:

			break;
		}
		
		
	}
}
