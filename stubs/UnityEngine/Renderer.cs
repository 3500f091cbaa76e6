// Stand-in for the Unity engine: Renderer, with a Material of its own.
namespace UnityEngine;

public class Renderer : Component {

	Material _material;

	public bool enabled = true;

	public Material material { get { return _material ?? (_material = new Material()); } set { _material = value; } }

	/// <summary>
	/// Unity counts only renderers that some camera sees, and there is no camera here.
	/// </summary>
	public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
}
