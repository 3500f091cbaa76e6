// Stand-in for the Unity engine: Camera; a screen pixel is a world unit and a ray runs along +z.
using System.Linq;

namespace UnityEngine;

public class Camera : Behaviour {

	public float aspect = 16f / 9f;
	public float fieldOfView = 60f;
	public float orthographicSize = 5f;

	public static Camera main { get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }

	public Ray ScreenPointToRay (Vector3 position) {
		return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
	}
}
