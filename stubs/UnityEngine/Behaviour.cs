// Stand-in for the Unity engine: Behaviour, a component that can be enabled, and the messages Unity sends it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Behaviour : Component {

	static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
	bool _enabled = true;
	internal bool awoken, live, started;

	public bool enabled { get { return _enabled; } set { _enabled = value; Sync(); } }

	internal void Sync () {
		if (destroyed) return;
		bool active = gameObject.activeInHierarchy;
		if (active && !awoken) {
			awoken = true;
			Send("Awake");
		}
		if (!destroyed && (active && _enabled) != live) {
			live = !live;
			Send(live ? "OnEnable" : "OnDisable");
		}
	}

	internal void Stop () {
		if (live) {
			live = false;
			Send("OnDisable");
		}
	}

	// The most derived declaration, public or not, gets the message; an exception is logged, as Unity does.
	internal void Send (string message, params object[] args) {
		MethodInfo method;
		if (!messages.TryGetValue((GetType(), message), out method)) {
			Type[] types = args.Select(a => a.GetType()).ToArray();
			for (Type t = GetType(); method == null && t != typeof(Behaviour); t = t.BaseType)
				method = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
			messages[(GetType(), message)] = method;
		}
		try {
			if (method != null) method.Invoke(this, args);
		} catch (TargetInvocationException e) {
			Debug.LogError(e.InnerException);
		}
	}
}
