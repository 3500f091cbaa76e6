// Stand-in for the Unity engine: Component, what a GameObject is made of.
using System;

namespace UnityEngine;

/// <summary>
/// Forwards name, tag, transform and GetComponent to the owning GameObject, as Unity's Component
/// does.
/// </summary>
public class Component : Object {

	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

	public Renderer renderer { get { return gameObject.renderer; } }
	public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	public Camera camera { get { return gameObject.camera; } }
	public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

	public T GetComponent<T> () where T : Component {
		return gameObject.GetComponent<T>();
	}

	public Component GetComponent (Type type) {
		return gameObject.GetComponent(type);
	}
}
