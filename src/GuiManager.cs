/*
 * Switches between GUI screens by keeping every window hidden except the one being opened, and
 * toggles the HUD and the OnHideHudObject overlay to match. Each open records previousWindow so
 * back buttons know where to return. Screens that pause the game go through FastPause, and
 * ContinueGameplay undoes that pause. Update also jitters the HUD sideways by the sum of three
 * shake amounts.
 */
using System;
using System.Collections.Generic;
using Stuff;
using UnityEngine;

/// <summary>
/// 
/// ENGLISH DOC
/// 
/// Main script responsible for changing GUI screens
/// 
/// </summary>
public class GuiManager : SingletonBehaviour<GuiManager> {

	public enum HudBehavior {
		SHOW_HUD,
		HIDE_HUD
	};
	
	public enum MenuBehavior {
		BACK,
		OTHER_MENU
	};
	

	// list of all GUI screens
	private List<GameObject> AllWindows = new List<GameObject>();
	
	[HideInInspector]
	public GameObject previousWindow;
	
	public GameObject OnHideHudObject;

	// Pause 
	public GameObject pauseMenu;
	
	// END OF LEVEL - LOST
	public GameObject saveMe;
	
	// PART OF END OF LEVEL  - WON
	public GameObject rateMe;

	public GameObject hud;

	public GameObject earnVideoFailure;

	// Not Enought money
	public GameObject moreGold;
	
	// Not Enought money for hp
	public GameObject moreHealth;
	
	// NITRO OUT
	public GameObject nitro;
	
	// SHIELD OUT
	public GameObject shield;

	// NOT ENOUGHT MONEY - REDIRECT TO STORE ?
	public GameObject needMoreGold;
	
	// FIRST TIME GAS
	public GameObject firstTimeGas;
	
	// healtPackUp
	public GameObject healtPackUp;
	
	//onHealthEarned
	public GameObject onHealthEarnedWindow;

	public GameObject FirstTimeGameOver;

	public TextMesh M_OutOfHP_D__tittle_text_mesh;
	public TextMesh M_CarIsSmashed_D__tittle_text_mesh;

	public FillTankMenu GasFill;
	public Tutorial tutorial;
	public TimeCount licznikRepairMe;
	
	void Awake() {
		
		// ReflectionUtilities gathers GameObject values from this component's fields, and only the
		// non-null ones tagged "window" become switchable screens.
		List< GameObject > windows =  ReflectionUtilities.CollectAllFields<GameObject,GuiManager>( this );

		foreach ( GameObject window in windows ) {
			if ( window != null && window.tag == "window" ) {
				AllWindows.Add( window );
			}
		}

		// GasFill is held as a FillTankMenu rather than a GameObject, so its object is added by
		// hand.
		AllWindows.Add( GasFill.gameObject );
	}

	
	// Use this for initialization
	void Start () {

		// A null exclude hides every window and shows the HUD.
		HideAll_AndShow( null, HudBehavior.SHOW_HUD,null,MenuBehavior.OTHER_MENU );		
		
		tutorial.gameObject.SetActive(true);
		tutorial.InitTutorial();
		
	}

	public bool back_action;
	
	/// <summary>
	/// With a null backMenu the player goes straight back to gameplay. Otherwise backMenu is shown
	/// in BACK mode.
	/// </summary>
	public void Back( GameObject backMenu ) {

	
		
		if ( backMenu == null ) {
			SingletonBehaviour<GuiManager>.instance.ContinueGameplay();
		} else { 
		
			HideAll_AndShow( backMenu, HudBehavior.HIDE_HUD,null,MenuBehavior.BACK );
			
			// HideAll_AndShow sets back_action to true for BACK mode, and this line clears it
			// again once the switch is done.
			back_action = false;
		}
	}
	
	/// <summary>
	/// Re-enabling the manager repeats Start, which resets all screens and restarts the tutorial.
	/// </summary>
	void OnEnable() {
		Start();
		
	}
	
	// This method returns backButton with good menu to come back
	public void SetupBackButton( BackButton button ) {
		
		
		
	
		// previousWindow is copied into the button only while back_action is false.
		if ( !back_action ) {
			button.backMenu = SingletonBehaviour<GuiManager>.instance.previousWindow;
		}

	}

	public void PauseMenu() {
	
		OpenWindow( pauseMenu,null );
	}
	
	public void FilureWindow() {
		
		// currentPanel is read before HideAll_AndShow overwrites it, so backing out of the failure
		// window returns to the panel that was open before it.
		OpenWindow( earnVideoFailure, currentPanel );
	}


	public GameObject currentPanel;
	
	public void OpenWindow( GameObject exclude, GameObject _previousWindow = null ) {

		HideAll_AndShow( exclude, HudBehavior.HIDE_HUD,_previousWindow, MenuBehavior.OTHER_MENU); 
	
	}
	
	void HideAll_AndShow( GameObject exclude, HudBehavior hudBehavior,GameObject _previousWindow = null, MenuBehavior button_type = MenuBehavior.OTHER_MENU ) {
	
		// Any GameObject passed here, even one that is not in AllWindows, becomes currentPanel.
		this.currentPanel = exclude;
	
		back_action = button_type == MenuBehavior.BACK;
		
		if ( hudBehavior == HudBehavior.HIDE_HUD ) {
			tutorial.ShowHide(false);
		}
		
		SingletonBehaviour<HudManager>.instance.HudSetActive( hudBehavior == HudBehavior.SHOW_HUD );
		
		// When no previous window is given, the window being opened becomes previousWindow.
		if ( _previousWindow != null ) {
			previousWindow = _previousWindow;
		} else {
			previousWindow = exclude;
		}
		
		
		foreach ( GameObject window in AllWindows ) {
			// Unity's null check on exclude means a null argument hides every window.
			if ( exclude && window == exclude ) {
				exclude.SetActive(true);
			} else {
				window.SetActive(false);
			}
		}
		
		// The overlay is shown exactly when the HUD is hidden.
		OnHideHudObject.SetActive( hudBehavior == HudBehavior.HIDE_HUD );
		
	}

	
	// At the end of game - lose
	public void EndGameMenu() {
		
		// Mobs are cleared before the lose screen opens.
		MobManager.instance.RemoveAllMobs();
		
		// Health above zero means the car was smashed rather than drained, so the smashed
		// countdown is used and an interstitial is shown. Otherwise the out-of-HP countdown is
		// used.
		if ( GameSettings.health > 0  ) {
			licznikRepairMe.timeToEnd = ResourcesManager.M_CarIsSmashed_D__time_counter;
            AdsScript.Instance.showinterstitial();
		} else {
			
			licznikRepairMe.timeToEnd = ResourcesManager.M_OutOfHP_D__time_counter;
		}
		
		licznikRepairMe.run = true;
		
		
		// Both titles are filled on every call, whichever case applies.
		M_OutOfHP_D__tittle_text_mesh.text = ResourcesManager.M_OutOfHP_D__tittle;

		M_CarIsSmashed_D__tittle_text_mesh.text = ResourcesManager.M_CarIsSmashed_D__tittle;

		OpenWindow( saveMe );

	}

	public void EndGameMenuAtCareer() {
		
		Chartboost.showInterstitial( CBLocation.CBLocationDefault );

		EndGameMenu();
		Debug.LogError("End Game Menu At Career");
	}
	
	public void SuccessfulLevelMenuAtCareer() {
		
		OpenWindow( this.FirstTimeGameOver );
		Debug.LogError("Successful Level Menu At Career");
		
	}
	
	
	// Continue gameplay
	public void ContinueGameplay() {
		FastUnPause();
		
		HideAll_AndShow( null, HudBehavior.SHOW_HUD,null,MenuBehavior.OTHER_MENU );
		
		Chartboost.showInterstitial( CBLocation.CBLocationDefault );

	}
	
	
	
	
	// Pause game in fast way
	public static void FastPause() {
		
		// A time scale of 0 freezes gameplay, and the camera gets its own pause flag. Every fast
		// pause also requests a rewarded video under "cash".
		Time.timeScale = 0f;
		GameplayCameraManager.instance.pause = true;
		Chartboost.ShowRewardedVideo( "cash" );
	}
	
	// UnPause Game in fast way
	public static void FastUnPause() {
		Time.timeScale = 1f;
		GameplayCameraManager.instance.pause = false;
	}
	

	
	
	//FIRST OUT OF GAS - Mobile Only
	public void GasOutFirstTime(){
		
		FastPause();
		
		// The countdown is set to 1200 seconds but left stopped. The first time gas runs out, the
		// player gets one free gas instead.
		GasFill.timeCount.run = false;
		GasFill.timeCount.finished = false;
		GasFill.timeCount.timeToEnd = 1200f;
		
		OpenWindow( this.firstTimeGas );
		
		GameSettings.SetOneFreeGas();
		
		PlayerPrefs.SetInt("firstTimeGass", 0 );
		
	}
	
	
	//GAS OUT MENU
	public void GasOut( int time_to_get_one_free  ) {
	
		FastPause();
		
		 // Unlike the first-time case, this countdown runs from the given number of seconds.
		 GasFill.timeCount.run = true;
		GasFill.timeCount.finished = false;
		GasFill.timeCount.timeToEnd = time_to_get_one_free;
		
		OpenWindow( GasFill.gameObject );
	}


	public void ShowRateMe() {
		// Outside debug mode, the prompt appears only after more than 2 sessions and on every
		// tenth game, for example at totalGames 10, 20 or 30. It also requires more than 980 MB of
		// system memory, and every other path loads the main menu.
		if( SingletonBehaviour<DebugManager>.instance.debug_mode 
		   || (GameSettings.Number_of_sessions > 2 && GameSettings.totalGames > 9 && GameSettings.totalGames % 10 == 0) ) {
			if( SystemInfo.systemMemorySize > 980 ) {
				 FastPause();
				 OpenWindow( rateMe );
				SingletonBehaviour<SWRVE_EventsManager>.instance.UiEvent("RateSystem");

			}else {
				Application.LoadLevel( LevelsManager.MainMenuName );
			}
		}else {
			
			Application.LoadLevel( LevelsManager.MainMenuName );
		}
	}
	
	
	
	public void NitroOut() {
	
		FastPause();
		OpenWindow(nitro);
	}
	
	/// <summary>
	/// Unpausing here keeps Time.timeScale from staying at 0 after the manager is disabled.
	/// </summary>
	public void OnDisable() {
		FastUnPause();
	}
	
	public void ShieldOut() {
		FastPause();
		OpenWindow(shield);
	}
	
	void Update() {
		
		// damageShake decays toward 0 by a factor of Time.deltaTime·2 each frame.
		damageShake = Mathf.Lerp( damageShake, 0, Time.deltaTime*2);
		// The offset is random within plus or minus half the shake sum, so a sum of 0.4 gives an
		// offset between -0.2 and 0.2.
		hud.transform.localPosition = Vector3.right * (UnityEngine.Random.value - 0.5f) * (planeShake + damageShake + speedShake);

	}
	
	
	public float planeShake = 0f;
	public float damageShake = 0f;
	public float speedShake = 0f;
}
