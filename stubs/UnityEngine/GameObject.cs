// Stand-in for Unity 4's GameObject: active state, tags, components, Find and SendMessage.
using System.Collections.Generic;
namespace UnityEngine;

public sealed class GameObject : Object
{
	internal List<Component> comps = new List<Component>();
	internal bool self = true, asset, keep;
	/// <summary>
	/// Any string is accepted as a tag here. Unity throws when a tag that is not defined is
	/// assigned.
	/// </summary>
	public string tag { get; set; } = "Untagged";
	public int layer { get; set; }
	public GameObject() : this("New Game Object") { }
	public GameObject(string name) { this.name = name; comps.Add(new Transform { go = this }); Engine.objects.Add(this); }
	public Transform transform => (Transform)comps[0];
	public GameObject gameObject => this;
	public bool activeSelf => self;
	public bool activeInHierarchy => self && (transform.p == null || transform.p.gameObject.activeInHierarchy);
	public bool active { get => activeInHierarchy; set => SetActive(value); }
	public void SetActive(bool value) { if (self == value) return; self = value; Engine.Refresh(this); }
	public void SetActiveRecursively(bool state) { foreach (var t in GetComponentsInChildren<Transform>(true)) t.gameObject.self = state; Engine.Refresh(this); }
	public bool CompareTag(string tag) => this.tag == tag;
	public Renderer renderer => GetComponent<Renderer>();
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public Animation animation => GetComponent<Animation>();
	public Camera camera => GetComponent<Camera>();

	public static GameObject Find(string name)
	{
		var parts = name.TrimStart('/').Split('/', 2);
		foreach (var g in Engine.objects)
		{
			if (g.name != parts[0] || !g.activeInHierarchy || parts.Length > 1 && g.transform.p != null) continue;
			var t = parts.Length > 1 ? g.transform.Find(parts[1]) : g.transform;
			if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
		}
		return null;
	}
	/// <summary>
	/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject FindWithTag(string tag) { foreach (var g in Engine.objects) if (g.tag == tag && g.activeInHierarchy) return g; return null; }
	public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

	/// <summary>
	/// Calls nothing, and says nothing, when no component has the method. Unity's SendMessage logs
	/// an error by default when there is no receiver.
	/// </summary>
	public void SendMessage(string methodName, object value = null) { foreach (var c in comps.ToArray()) if (c is MonoBehaviour b && !b.destroyed) Engine.Call(b, methodName, value); }
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(System.Type componentType)
	{
		foreach (RequireComponent r in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
		var c = (Component)System.Activator.CreateInstance(componentType, true);
		c.go = this; comps.Add(c);
		Engine.Refresh(this, false);
		return c;
	}
	public Component GetComponent(System.Type type) { foreach (var c in comps) if (type.IsInstanceOfType(c)) return c; return null; }
	public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
	public T GetComponentInChildren<T>() { var a = GetComponentsInChildren<T>(); return a.Length > 0 ? a[0] : default; }
	public T[] GetComponentsInChildren<T>(bool includeInactive = false) { var l = new List<T>(); Collect(this, l, includeInactive); return l.ToArray(); }
	static void Collect<T>(GameObject g, List<T> l, bool all)
	{
		if (!all && !g.activeInHierarchy) return;
		foreach (var c in g.comps) if (c is T x) l.Add(x);
		foreach (var k in g.transform.kids) Collect(k.gameObject, l, all);
	}
}
