// Stand-in for the Unity engine: BoxCollider, an axis-aligned box around its object's position.
namespace UnityEngine;

public class BoxCollider : Component {

	public Vector3 center;
	public Vector3 size = Vector3.one;

	internal bool Raycast (Ray ray, out float distance) {
		// Rotation and scale are ignored here; Unity applies both to a box collider.
		Vector3 c = transform.position + center;
		float near = 0f, far = float.MaxValue;
		for (int i = 0; i < 3; i++) {
			float lo = c[i] - size[i] / 2f, hi = c[i] + size[i] / 2f, o = ray.origin[i], d = ray.direction[i];
			if (d == 0f) {
				if (o < lo || o > hi) far = -1f;
			} else {
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
		}
		distance = near;
		return near <= far;
	}
}
