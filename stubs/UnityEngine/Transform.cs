// Stand-in for the Unity engine: Transform, plain: a world position is the parent's plus the local one.
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component {

	Transform _parent;
	internal List<Transform> children = new List<Transform>();

	public Vector3 localPosition;
	public Vector3 localScale = Vector3.one;
	public Quaternion localRotation = Quaternion.identity;

	public Vector3 position {
		get { return _parent == null ? localPosition : _parent.position + localPosition; }
		set { localPosition = _parent == null ? value : value - _parent.position; }
	}

	public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

	public Transform parent {
		get { return _parent; }
		set {
			Vector3 p = position;
			if (_parent != null) _parent.children.Remove(this);
			_parent = value;
			if (value != null) value.children.Add(this);
			position = p;
			gameObject.SyncTree();
		}
	}

	public int childCount { get { return children.Count; } }

	public Transform GetChild (int index) {
		return children[index];
	}

	/// <summary>
	/// Only the position is added here, while Unity also applies rotation and scale.
	/// </summary>
	public Vector3 TransformPoint (Vector3 point) {
		return position + point;
	}
}
