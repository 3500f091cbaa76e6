/*
 * A singleton component that carries a pause flag for the gameplay camera.
 */
using UnityEngine;

public class GameplayCameraManager : SingletonBehaviour<GameplayCameraManager> {
	public bool pause;
}
