// Stand-in for the Unity engine: Physics, raycasts against the BoxColliders of active objects.
namespace UnityEngine;

public static class Physics {

	public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance, int layerMask) {
		hitInfo = new RaycastHit { distance = distance };
		foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>()) {
			float d;
			if ((layerMask & (1 << box.gameObject.layer)) != 0 && box.Raycast(ray, out d) && d <= hitInfo.distance) {
				hitInfo = new RaycastHit { transform = box.transform, distance = d };
			}
		}
		return hitInfo.transform != null;
	}
}
