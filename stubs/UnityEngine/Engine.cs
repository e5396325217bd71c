// Stand-in for the Unity player loop: the host runs frames, sets touches and resets everything through this class.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine;

public static class Engine
{
	internal static List<GameObject> objects = new List<GameObject>();
	internal static List<Object> pending = new List<Object>();
	static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

	public static void RunFrames(int n = 1) { for (int i = 0; i < n; i++) Frame(); }
	public static void RunSeconds(float seconds) => RunFrames((int)System.Math.Round(seconds / 0.02));
	public static void SetTouches(params Touch[] touches) => Input.t = (Touch[])(touches ?? new Touch[0]).Clone();
	public static void Reset()
	{
		foreach (var g in objects) Mark(g);
		foreach (var o in Resources.cache.Values) Mark(o);
		objects.Clear(); pending.Clear(); Resources.cache.Clear(); PlayerPrefs.d.Clear(); Physics.Reset();
		Time.frameCount = 0; Application.isPlaying = true; Application.loadedLevelName = ""; Input.t = new Touch[0];
		Screen.SetResolution(960, 640, false);
	}
	static void Mark(Object o)
	{
		if ((object)o == null) return;
		o.destroyed = true;
		if (o is GameObject g) foreach (var c in g.comps) { c.destroyed = true; if (c is MonoBehaviour b) { b.on = false; b.StopAllCoroutines(); } }
	}

	static void Frame()
	{
		Time.frameCount++;
		foreach (var b in Live()) if (b.on && !b.started) { b.started = true; Call(b, "Start"); }
		// FixedUpdate runs exactly once per frame here, just before the physics step. Unity runs
		// it zero or more times per frame to keep to its fixed timestep.
		Phase("FixedUpdate");
		Physics.Step();
		Phase("Update");
		foreach (var b in Live())
			foreach (var c in b.cos.ToArray())
				if (!c.done && !b.destroyed && b.go.activeInHierarchy && Time.frameCount >= c.frame && Time.time + 1e-4f >= c.due) Step(b, c);
		Phase("LateUpdate");
		Phase("OnGUI");
		while (pending.Count > 0) { var a = pending.ToArray(); pending.Clear(); foreach (var o in a) Kill(o); }
	}
	static List<MonoBehaviour> Live()
	{
		var l = new List<MonoBehaviour>();
		foreach (var g in objects) foreach (var c in g.comps) if (c is MonoBehaviour b) l.Add(b);
		return l;
	}
	static void Phase(string message) { foreach (var b in Live()) if (b.on && b.started) Call(b, message); }

	internal static void Call(MonoBehaviour b, string name, object arg = null)
	{
		var key = (b.GetType(), name);
		if (!methods.TryGetValue(key, out var m))
		{
			for (var t = key.Item1; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (x.Name == name && x.GetParameters().Length <= 1) { m = x; break; }
			methods[key] = m;
		}
		if (m == null) return;
		try { if (m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null) is IEnumerator e) b.StartCoroutine(e); }
		catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
	}

	internal static void Step(MonoBehaviour b, Coroutine c)
	{
		bool more;
		try { more = c.e.MoveNext(); } catch (System.Exception e) { Debug.LogError(e); more = false; }
		if (!more || c.done) { c.done = true; b.cos.Remove(c); return; }
		c.frame = Time.frameCount + 1;
		c.due = c.e.Current is WaitForSeconds w ? Time.time + w.t : 0;
	}

	internal static void Refresh(GameObject go, bool deep = true)
	{
		if (go.destroyed || go.transform.root.gameObject.asset) return;
		foreach (var c in go.comps.ToArray())
		{
			if (!(c is MonoBehaviour b) || b.destroyed) continue;
			if (go.activeInHierarchy && !b.awoken) { b.awoken = true; Call(b, "Awake"); }
			bool on = go.activeInHierarchy && b.en && !b.destroyed;
			if (on == b.on) continue;
			b.on = on;
			if (!on && !go.activeInHierarchy) b.StopAllCoroutines();
			Call(b, on ? "OnEnable" : "OnDisable");
		}
		if (deep) foreach (var t in go.transform.kids.ToArray()) Refresh(t.gameObject);
	}

	internal static void Kill(Object o)
	{
		if (!o) return;
		o.destroyed = true;
		if (o is GameObject g)
		{
			foreach (var k in g.transform.kids.ToArray()) Kill(k.gameObject);
			foreach (var c in g.comps.ToArray()) if (c is Transform) c.destroyed = true; else Kill(c);
			g.transform.p?.kids.Remove(g.transform);
			objects.Remove(g);
		}
		else if (o is Transform) o.destroyed = false;
		else if (o is Component c)
		{
			c.go.comps.Remove(c);
			if (c is MonoBehaviour b)
			{
				b.StopAllCoroutines();
				if (b.on) { b.on = false; Call(b, "OnDisable"); }
				if (b.awoken) Call(b, "OnDestroy");
			}
		}
	}
}
