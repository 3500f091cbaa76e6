// Stand-in for the Unity engine: Material, keeping the values set on it.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Stores colours, offsets and scales by name; an unset scale reads (1,1), anything else zero.
/// </summary>
public class Material {

	Dictionary<string, object> values = new Dictionary<string, object>();

	public int renderQueue = 2000;

	T Get<T> (string key, T defaultValue) {
		object value;
		return values.TryGetValue(key, out value) ? (T)value : defaultValue;
	}

	public void SetColor (string name, Color color) { values["color" + name] = color; }
	public Color GetColor (string name) { return Get("color" + name, new Color()); }
	public void SetTextureOffset (string name, Vector2 offset) { values["offset" + name] = offset; }
	public Vector2 GetTextureOffset (string name) { return Get("offset" + name, new Vector2()); }
	public void SetTextureScale (string name, Vector2 scale) { values["scale" + name] = scale; }
	public Vector2 GetTextureScale (string name) { return Get("scale" + name, new Vector2(1f, 1f)); }
}
