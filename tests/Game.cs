using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine and builds the objects its scene would hold.</summary>
public abstract class Game {
	protected Game() { Engine.Reset(); }

	/// <summary>An object with these components, under parent when one is given.</summary>
	protected static GameObject Make(string name, GameObject parent, params Type[] components) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>The host's click: OnMouseDown, then OnMouseUp.</summary>
	protected static void Click(string name) {
		GameObject g = GameObject.Find(name);
		g.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
		g.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
	}

	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
