using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh engine and builds the objects its scene would hold.</summary>
public abstract class Game {
	protected Game() {
		Engine.Reset();
		BodyTouch.temas = IsBGrounded.IsGr = false;
		LevelManager.Fin = LevelManager.Menu = Menuler.Menu = false;
		LevelManager.Sures = 0;
		GuiManager.state = 0;
		OyunMenu.show = OyunMenu.oldu = false;
	}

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

	/// <summary>The host's contact: OnCollisionEnter on target, with other as the object hit.</summary>
	protected static void Touch(GameObject target, GameObject other) {
		target.SendMessage("OnCollisionEnter", new Collision(other), SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The host's trigger: other enters target's trigger.</summary>
	protected static void Enter(GameObject target, GameObject other) {
		Collider c = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
		target.SendMessage("OnTriggerEnter", c, SendMessageOptions.DontRequireReceiver);
	}

	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
