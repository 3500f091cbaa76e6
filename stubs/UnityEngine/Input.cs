// Stand-in for the Unity engine: Input; the host sets the touches for the coming frames.
namespace UnityEngine;

public static class Input {

	public static Touch[] touches { get; set; } = new Touch[0];
}
