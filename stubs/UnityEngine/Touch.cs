// Stand-in for the Unity engine: Touch.
namespace UnityEngine;

public struct Touch {

	public int fingerId;
	public Vector2 position;
	public TouchPhase phase;
}
