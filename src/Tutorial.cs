using UnityEngine;

public class Tutorial : MonoBehaviour {

	// shown until it is first hidden, in the player's first game
	public void InitTutorial() {
		ShowHide( PlayerPrefs.GetInt("tutorialDone", 0) == 0 );
	}

	public void ShowHide( bool show ) {
		gameObject.SetActive( show );
		if ( !show ) {
			PlayerPrefs.SetInt("tutorialDone", 1);
		}
	}
}
