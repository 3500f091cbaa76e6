/*
 * On its first frame, loads the scene named by LevelsManager.last_level.
 */
using UnityEngine;

public class LoadingSceneLoader : MonoBehaviour {

	void Start () {
		Application.LoadLevel(LevelsManager.last_level.scene_name);
	}
}
