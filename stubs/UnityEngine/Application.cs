// Stand-in for the Unity engine: Application, loading scenes by name; a scene's index is its place in the order names were first loaded.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Application {

	internal static List<string> scenes = new List<string>();

	public static string loadedLevelName { get; internal set; } = "";
	public static int loadedLevel { get; internal set; }

	public static void LoadLevel (int index) {
		LoadLevel(scenes[index]);
	}

	public static void LoadLevel (string name) {
		GameObject.Kill(GameObject.scene.Where(g => g.transform.parent == null && !g.keep).ToList());
		if (!scenes.Contains(name)) scenes.Add(name);
		loadedLevelName = name;
		loadedLevel = scenes.IndexOf(name);
		Time.timeSinceLevelLoad = 0f;
		foreach (Behaviour b in EngineLoop.Live()) b.Send("OnLevelWasLoaded", loadedLevel);
	}
}
