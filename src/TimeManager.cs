/*
 * Switches pause on Time.timeScale: at zero it resumes gameplay, and otherwise it fast-pauses and
 * opens the pause menu.
 */
using UnityEngine;

public static class TimeManager {

	public static class Pause {

		public static void Switch() {
			if ( Time.timeScale == 0f ) {
				SingletonBehaviour<GuiManager>.instance.ContinueGameplay();
			} else {
				GuiManager.FastPause();
				SingletonBehaviour<GuiManager>.instance.PauseMenu();
			}
		}

		public static void TurnOff() {
			GuiManager.FastUnPause();
		}
	}
}
