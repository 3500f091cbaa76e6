using System;
using UnityEngine;

// Builds objects as a scene holds them: each starts inactive, so its fields are set before Awake, as Unity loads a scene.
public abstract class Scene {

	/// <summary>
	/// xUnit creates a new instance for each test, so this clears static state and prefs that one
	/// test would otherwise leave for the next.
	/// </summary>
	protected Scene () {
		EngineLoop.Clear();
		PlayerPrefs.DeleteAll();
		LevelsManager.Levels_Endless.Clear();
		LevelsManager.Levels_Career.Clear();
		LevelsManager.Levels_Multiplayer.Clear();
		LevelsManager.last_level = null;
		Swrve.sent.Clear();
		Chartboost.asked.Clear();
	}

	public static GameObject Obj (string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		// A null or destroyed parent leaves the object at the root.
		if (parent) go.transform.parent = parent.transform;
		return go;
	}

	public static T Make<T> (string name, Action<T> set = null, GameObject parent = null) where T : Component {
		GameObject go = Obj(name);
		go.SetActive(false);
		if (parent) go.transform.parent = parent.transform;
		T component = go.AddComponent<T>();
		if (set != null) set(component);
		go.SetActive(true);
		return component;
	}

	/// <summary>
	/// Each frame advances time by the given seconds.
	/// </summary>
	public static void Frames (int count = 1, float seconds = 0.1f) {
		for (int i = 0; i < count; i++) EngineLoop.Frame(seconds);
	}
}
