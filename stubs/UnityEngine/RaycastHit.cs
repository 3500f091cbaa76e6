// Stand-in for the Unity engine: RaycastHit.
namespace UnityEngine;

public struct RaycastHit {

	public Transform transform;
	public float distance;
}
