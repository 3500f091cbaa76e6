// Stand-in for the Unity engine: Time, advanced by EngineLoop.Frame.
namespace UnityEngine;

public static class Time {

	public static float deltaTime { get; internal set; }
	public static float unscaledDeltaTime { get; internal set; }
	public static float time { get; internal set; }
	public static float timeSinceLevelLoad { get; internal set; }
	public static float timeScale { get; set; } = 1f;
}
