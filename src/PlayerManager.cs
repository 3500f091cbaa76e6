/*
 * A singleton that holds the player's car, its movement component and damage. Nitro reads the
 * saved nitro count, and Save puts the score on the leaderboard before flushing PlayerPrefs.
 */
using UnityEngine;

public class PlayerManager : SingletonBehaviour<PlayerManager> {

	public GameObject allerter;
	public GameObject player;
	public CarMovement carMovement;
	public float damage = 0f;
	public NitroTank Nitro = new NitroTank();

	public class NitroTank {
		public int getNitro() {
			return GameSettings.nitro;
		}
	}

	public static class Score {
		public static int ChestMultiplier = 1;
		public static bool collected;
	}

	// at the end of a run
	public void Save() {
		GameSettings.saveScore();
		GameSettings.Save();
	}
}
