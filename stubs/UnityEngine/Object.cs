// Stand-in for the Unity engine: Object, the base of what a scene holds.
using System.Linq;

namespace UnityEngine;

public class Object {

	string _name;
	internal bool destroyed;

	public virtual string name { get { return _name; } set { _name = value; } }

	public static Object Instantiate (Object original) {
		return Copy(original, null);
	}

	public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
		return Copy(original, t => { t.position = position; t.rotation = rotation; });
	}

	static Object Copy (Object original, System.Action<Transform> place) {
		GameObject go = original as GameObject ?? ((Component)original).gameObject;
		GameObject copy = go.Clone();
		copy.transform.localPosition = go.transform.position;
		if (place != null) place(copy.transform);
		copy.SetActive(go.activeSelf);
		return original is GameObject ? copy : copy.components[go.components.IndexOf((Component)original)];
	}

	/// <summary>
	/// Destroy removes the object at once here, while Unity defers it to the end of the frame.
	/// </summary>
	public static void Destroy (Object obj) {
		DestroyImmediate(obj);
	}

	public static void DestroyImmediate (Object obj) {
		// A Component passed in destroys its whole GameObject here, while Unity removes only that
		// component.
		if (obj != null) GameObject.Kill(new[] { obj as GameObject ?? ((Component)obj).gameObject });
	}

	public static void DontDestroyOnLoad (Object target) {
		(target as GameObject ?? ((Component)target).gameObject).keep = true;
	}

	public static T FindObjectOfType<T> () where T : Object {
		return FindObjectsOfType<T>().FirstOrDefault();
	}

	public static T[] FindObjectsOfType<T> () where T : Object {
		return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
	}

	public static bool operator == (Object a, Object b) {
		bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
		return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
	}

	public static bool operator != (Object a, Object b) {
		return !(a == b);
	}

	public static implicit operator bool (Object obj) {
		return obj != null;
	}

	public override bool Equals (object other) {
		return ReferenceEquals(this, other);
	}

	public override int GetHashCode () {
		return base.GetHashCode();
	}
}
