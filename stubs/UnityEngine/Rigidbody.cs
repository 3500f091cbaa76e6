// Stand-in for the Unity engine: Rigidbody.
namespace UnityEngine;

public class Rigidbody : Component {

	public Vector3 velocity;
}
