// Stand-in for Unity 4's Component, Behaviour and MonoBehaviour (with coroutines and yield instructions).
using System.Collections;
using System.Collections.Generic;
namespace UnityEngine;

public class Component : Object
{
	internal GameObject go;
	public GameObject gameObject => go;
	public Transform transform => go.transform;
	public string tag { get => go.tag; set => go.tag = value; }
	/// <summary>
	/// Any string compares here, even an undefined tag, while Unity reports an error for a tag that
	/// is not defined.
	/// </summary>
	public bool CompareTag(string tag) => go.tag == tag;
	public Renderer renderer => go.renderer;
	public Rigidbody rigidbody => go.rigidbody;
	public Animation animation => go.animation;
	public Camera camera => go.camera;
	public Component GetComponent(System.Type type) => go.GetComponent(type);
	public T GetComponent<T>() => go.GetComponent<T>();
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
	public void SendMessage(string methodName, object value = null) => go.SendMessage(methodName, value);
}

public class Behaviour : Component
{
	internal bool en = true;
	public bool enabled { get => en; set { if (en == value) return; en = value; if (go != null) Engine.Refresh(go, false); } }
}

public class MonoBehaviour : Behaviour
{
	internal bool awoken, started, on;
	internal List<Coroutine> cos = new List<Coroutine>();
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		if (!go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!"); return null; }
		var c = new Coroutine { e = routine };
		cos.Add(c);
		Engine.Step(this, c);
		return c;
	}
	public void StopAllCoroutines() { foreach (var c in cos) c.done = true; cos.Clear(); }
}

public class YieldInstruction { }
public sealed class Coroutine : YieldInstruction { internal IEnumerator e; internal int frame; internal float due; internal bool done; }
public sealed class WaitForSeconds : YieldInstruction { internal float t; public WaitForSeconds(float seconds) { t = seconds; } }
