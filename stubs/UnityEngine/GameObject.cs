// Stand-in for the Unity engine: GameObject, its components, children and the objects of the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public sealed class GameObject : Object {

	internal static List<GameObject> scene = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	internal bool keep;
	bool active = true;

	/// <summary>
	/// Any tag string is accepted here, unlike Unity, which throws when a tag is not defined.
	/// </summary>
	public string tag = "Untagged";
	public int layer;
	public Transform transform { get; private set; }

	public GameObject (string name) {
		this.name = name;
		transform = new Transform { gameObject = this };
		components.Add(transform);
		scene.Add(this);
	}

	public bool activeSelf { get { return active; } }

	public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

	public Renderer renderer { get { return GetComponent<Renderer>(); } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public Camera camera { get { return GetComponent<Camera>(); } }
	public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

	public void SetActive (bool value) {
		if (active == value) return;
		active = value;
		SyncTree();
	}

	internal void SyncTree () {
		foreach (Behaviour b in Tree().SelectMany(g => g.components).OfType<Behaviour>().ToList()) b.Sync();
	}

	internal List<GameObject> Tree () {
		List<GameObject> tree = new List<GameObject> { this };
		foreach (Transform child in transform.children) tree.AddRange(child.gameObject.Tree());
		return tree;
	}

	public T AddComponent<T> () where T : Component {
		return (T)AddComponent(typeof(T));
	}

	public Component AddComponent (Type type) {
		Component c = (Component)Activator.CreateInstance(type, true);
		c.gameObject = this;
		Fill(c, type);
		components.Add(c);
		(c as Behaviour)?.Sync();
		return c;
	}

	public T GetComponent<T> () where T : Component {
		return (T)GetComponent(typeof(T));
	}

	public Component GetComponent (Type type) {
		return components.FirstOrDefault(type.IsInstanceOfType);
	}

	internal GameObject Clone () {
		GameObject copy = new GameObject(name) { active = false, tag = tag, layer = layer };
		foreach (Component c in components) {
			Component d = c is Transform ? copy.transform : (Component)Activator.CreateInstance(c.GetType(), true);
			if (d != copy.transform) { d.gameObject = copy; copy.components.Add(d); }
			// Field values are copied by reference here, unlike Unity's Instantiate, which
			// deep-copies serialized arrays, lists and classes and retargets references within the
			// cloned hierarchy to their copies.
			foreach (FieldInfo f in Serialized(c.GetType())) f.SetValue(d, f.GetValue(c));
			if (c is Behaviour) ((Behaviour)d).enabled = ((Behaviour)c).enabled;
		}
		foreach (Transform child in transform.children) {
			GameObject childCopy = child.gameObject.Clone();
			childCopy.transform.parent = copy.transform;
			childCopy.transform.localPosition = child.localPosition;
			childCopy.active = child.gameObject.active;
		}
		return copy;
	}

	// Unity's serializer leaves no array, list or [Serializable] field null.
	static void Fill (object target, Type type) {
		foreach (FieldInfo f in Serialized(type)) {
			Type t = f.FieldType;
			if (f.GetValue(target) != null || !t.IsClass || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) continue;
			if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
			else if ((t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || (t.IsSerializable && !t.IsAbstract && t.Assembly != typeof(object).Assembly)) {
				object value = Activator.CreateInstance(t);
				f.SetValue(target, value);
				Fill(value, t);
			}
		}
	}

	static IEnumerable<FieldInfo> Serialized (Type type) {
		for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (f.IsPublic || f.IsDefined(typeof(SerializeField))) yield return f;
	}

	internal static void Kill (IList<GameObject> roots) {
		List<GameObject> all = roots.SelectMany(r => r.Tree()).ToList();
		List<Behaviour> behaviours = all.SelectMany(g => g.components).OfType<Behaviour>().ToList();
		foreach (Behaviour b in behaviours) b.Stop();
		foreach (Behaviour b in behaviours) if (b.awoken) b.Send("OnDestroy");
		foreach (GameObject g in all) {
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			scene.Remove(g);
		}
		foreach (GameObject r in roots) r.transform.parent = null;
	}
}
