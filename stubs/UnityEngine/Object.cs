// Stand-in for Unity 4's Object: null-on-destroy identity, naming, Instantiate (hierarchy clone), Destroy and scene lookups.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
namespace UnityEngine;

public class Object
{
	internal bool destroyed;
	string _name;
	public string name { get => this is Component c ? c.go?.name : _name; set { if (this is Component c) c.go.name = value; else _name = value; } }
	public static bool operator ==(Object a, Object b) { bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed; return an || bn ? an && bn : ReferenceEquals(a, b); }
	public static bool operator !=(Object a, Object b) => !(a == b);
	public static implicit operator bool(Object o) => o != null;
	/// <summary>
	/// Equals here is plain reference identity, so a destroyed object does not equal null, unlike
	/// Unity, whose Equals treats destroyed objects as null.
	/// </summary>
	public override bool Equals(object o) => ReferenceEquals(this, o);
	public override int GetHashCode() => base.GetHashCode();

	public static Object Instantiate(Object original) => Clone(original, false, default, default);
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Clone(original, true, position, rotation);
	public static void Destroy(Object obj) { if (obj && !Engine.pending.Contains(obj)) Engine.pending.Add(obj); }
	public static void DestroyImmediate(Object obj) => Engine.Kill(obj);
	public static void DontDestroyOnLoad(Object target) { var g = target is Component c ? c.gameObject : target as GameObject; if (g) g.keep = true; }
	public static Object FindObjectOfType(System.Type type) { var a = FindObjectsOfType(type); return a.Length > 0 ? a[0] : null; }
	public static Object[] FindObjectsOfType(System.Type type)
	{
		var l = new List<Object>();
		foreach (var g in Engine.objects)
			if (g.activeInHierarchy) { if (type.IsInstanceOfType(g)) l.Add(g); foreach (var c in g.comps) if (type.IsInstanceOfType(c)) l.Add(c); }
		var a = (Object[])System.Array.CreateInstance(type, l.Count);
		l.CopyTo(a);
		return a;
	}

	static Object Clone(Object o, bool place, Vector3 pos, Quaternion rot)
	{
		if (!o) throw new System.ArgumentException("The Object you want to instantiate is null.");
		if (!(o is Component) && !(o is GameObject)) { var x = (Object)o.MemberwiseClone(); x.name = o.name + "(Clone)"; return x; }
		var src = o is Component oc ? oc.gameObject : (GameObject)o;
		var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
		var root = Build(src, null, map);
		foreach (var kv in map)
			if (kv.Key is Component c && !(c is Transform)) { CopyFields(c, kv.Value, map); if (kv.Value is Renderer r) r.inst = false; }
		root.name = src.name + "(Clone)";
		root.transform.position = place ? pos : src.transform.position;
		root.transform.rotation = place ? rot : src.transform.rotation;
		Engine.Refresh(root);
		return (Object)map[o];
	}

	static GameObject Build(GameObject s, Transform parent, Dictionary<object, object> map)
	{
		var g = new GameObject(s.name) { tag = s.tag, layer = s.layer };
		g.self = s.self;
		Transform t = g.transform, st = s.transform;
		map[s] = g; map[st] = t;
		t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
		t.p = parent; parent?.kids.Add(t);
		foreach (var c in s.comps)
			if (!(c is Transform)) { var n = (Component)System.Activator.CreateInstance(c.GetType(), true); n.go = g; g.comps.Add(n); map[c] = n; }
		foreach (var k in st.kids) Build(k.gameObject, t, map);
		return g;
	}

	static void CopyFields(object s, object d, Dictionary<object, object> map)
	{
		for (var t = s.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			if (t != typeof(MonoBehaviour))
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (t.Assembly == typeof(Object).Assembly || (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(System.NonSerializedAttribute)) && !f.IsInitOnly && Ser(f.FieldType))
						f.SetValue(d, Copy(f.GetValue(s), map));
	}

	static bool Ser(System.Type t)
	{
		if (t.IsArray) return Ser(t.GetElementType());
		if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Ser(t.GetGenericArguments()[0]);
		return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsValueType && t.Namespace == "UnityEngine"
			|| t.IsDefined(typeof(System.SerializableAttribute), false) && !t.IsGenericType && !typeof(System.Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
	}

	static object Copy(object v, Dictionary<object, object> map)
	{
		if (v == null) return null;
		if (v is Object) return map.TryGetValue(v, out var m) ? m : v;
		if (v is System.Array a) { var n = (System.Array)a.Clone(); for (int i = 0; i < n.Length; i++) n.SetValue(Copy(a.GetValue(i), map), i); return n; }
		var t = v.GetType();
		if (v is IList l && t.IsGenericType) { var n = (IList)System.Activator.CreateInstance(t); foreach (var e in l) n.Add(Copy(e, map)); return n; }
		if (t.IsValueType || v is string || !Ser(t)) return v;
		var c = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
		CopyFields(v, c, map);
		return c;
	}
}
