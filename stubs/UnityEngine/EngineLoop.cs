// Stand-in for the Unity engine: the host's frame loop (not Unity API): runs frames and clears the scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class EngineLoop {

	static List<(MonoBehaviour owner, IEnumerator routine, int frame, float wake)> routines = new List<(MonoBehaviour, IEnumerator, int, float)>();
	static int frameCount;

	public static void Frame (float seconds) {
		Time.unscaledDeltaTime = seconds;
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		Time.timeSinceLevelLoad += Time.deltaTime;
		frameCount++;
		foreach (Behaviour b in Live()) {
			if (b.live && !b.started) {
				b.started = true;
				b.Send("Start");
			}
		}
		// FixedUpdate runs once per frame here, unlike Unity, which runs it on a fixed timestep,
		// zero or more times per frame.
		Each("FixedUpdate");
		Each("Update");
		foreach (var r in routines.ToList()) {
			if (r.frame < frameCount && r.wake <= Time.time) {
				routines.Remove(r);
				if (r.owner.gameObject.activeInHierarchy && !r.owner.destroyed) Run(r.owner, r.routine);
			}
		}
		Each("LateUpdate");
	}

	static void Each (string message) {
		foreach (Behaviour b in Live()) if (b.live && b.started) b.Send(message);
	}

	internal static List<Behaviour> Live () {
		return GameObject.scene.SelectMany(g => g.components).OfType<Behaviour>().Where(b => b.live).ToList();
	}

	internal static void Run (MonoBehaviour owner, IEnumerator routine) {
		if (!routine.MoveNext()) return;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		routines.Add((owner, routine, frameCount, Time.time + (wait == null ? 0f : wait.seconds)));
	}

	public static void Clear () {
		GameObject.Kill(GameObject.scene.Where(g => g.transform.parent == null).ToList());
		routines.Clear();
		Time.timeScale = 1f;
		Time.time = Time.deltaTime = Time.unscaledDeltaTime = Time.timeSinceLevelLoad = 0f;
		Application.loadedLevelName = "";
		Application.loadedLevel = 0;
		Application.scenes.Clear();
		Input.touches = new Touch[0];
	}
}
