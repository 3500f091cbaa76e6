// Stand-in for the Unity engine: MonoBehaviour, the base of the game's scripts.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {

	public void StartCoroutine (IEnumerator routine) {
		EngineLoop.Run(this, routine);
	}
}
