// Stand-in for Unity 4's physics: colliders, rigidbodies without collision response, raycasts, trigger enter and layers.
using System.Collections.Generic;
namespace UnityEngine;

public class Collider : Component
{
	public bool enabled { get; set; } = true;
	public bool isTrigger { get; set; }
	public virtual Bounds bounds => new Bounds(transform.position, Vector3.zero);
	public Rigidbody attachedRigidbody { get { for (var t = transform; t != null; t = t.parent) { var r = t.GetComponent<Rigidbody>(); if (r) return r; } return null; } }
}

public class BoxCollider : Collider
{
	public Vector3 center { get; set; }
	public Vector3 size { get; set; } = Vector3.one;
	public override Bounds bounds
	{
		get { var s = transform.lossyScale; var e = Vector3.Scale(s, size); return new Bounds(transform.position + Vector3.Scale(s, center), new Vector3(Mathf.Abs(e.x), Mathf.Abs(e.y), Mathf.Abs(e.z))); }
	}
}

public class Rigidbody : Component
{
	public Vector3 velocity { get; set; }
	public Vector3 angularVelocity { get; set; }
	public float mass { get; set; } = 1;
	/// <summary>
	/// AddForce changes velocity at once, and Step only moves bodies by their velocities: there is
	/// no gravity, drag or collision response, unlike Unity.
	/// </summary>
	public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
}

public struct RaycastHit
{
	public Vector3 point, normal;
	public float distance;
	public Collider collider;
	public Transform transform => collider != null ? collider.transform : null;
}

public static class Physics
{
	static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
	internal static void Reset() => contacts.Clear();
	static List<T> Live<T>() where T : Component
	{
		var l = new List<T>();
		foreach (var g in Engine.objects) if (g.activeInHierarchy) foreach (var c in g.comps) if (c is T x && !(x is Collider k && !k.enabled)) l.Add(x);
		return l;
	}

	public static bool Raycast(Vector3 origin, Vector3 direction, float distance = Mathf.Infinity, int layerMask = -1) => Raycast(origin, direction, out _, distance, layerMask);
	public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = Mathf.Infinity, int layerMask = -1)
	{
		hitInfo = default;
		bool found = false;
		var d = direction.normalized;
		foreach (var c in Live<Collider>())
		{
			if ((1 << c.gameObject.layer & layerMask) == 0) continue;
			// Each collider is tested as its axis-aligned bounds, ignoring rotation, unlike
			// Unity's oriented boxes.
			var b = c.bounds;
			if (b.Contains(origin)) continue;
			float tmin = 0, tmax = float.PositiveInfinity;
			int axis = -1;
			for (int k = 0; k < 3 && tmin <= tmax; k++)
			{
				if (Mathf.Abs(d[k]) < 1e-9f) { if (origin[k] < b.min[k] || origin[k] > b.max[k]) tmin = float.PositiveInfinity; continue; }
				float t1 = (b.min[k] - origin[k]) / d[k], t2 = (b.max[k] - origin[k]) / d[k];
				if (t1 > t2) (t1, t2) = (t2, t1);
				if (t1 > tmin) { tmin = t1; axis = k; }
				tmax = Mathf.Min(tmax, t2);
			}
			if (axis < 0 || tmin > tmax || tmin > distance || found && tmin >= hitInfo.distance) continue;
			var n = Vector3.zero; n[axis] = d[axis] > 0 ? -1 : 1;
			hitInfo = new RaycastHit { point = origin + d * tmin, normal = n, distance = tmin, collider = c };
			found = true;
		}
		return found;
	}

	internal static void Step()
	{
		float dt = Time.fixedDeltaTime;
		foreach (var rb in Live<Rigidbody>())
		{
			var t = rb.transform;
			t.position += rb.velocity * dt;
			var w = rb.angularVelocity;
			if (w.sqrMagnitude > 0) t.rotation = Quaternion.AngleAxis(w.magnitude * dt * Mathf.Rad2Deg, w) * t.rotation;
		}
		var cols = Live<Collider>();
		var now = new HashSet<(Collider, Collider)>();
		var enter = new List<(Collider, Collider)>();
		for (int i = 0; i < cols.Count; i++)
			for (int j = i + 1; j < cols.Count; j++)
			{
				Collider a = cols[i], b = cols[j];
				// Trigger pairs need no Rigidbody and only OnTriggerEnter is sent, unlike Unity,
				// which requires a Rigidbody on one side and also sends OnTriggerStay and
				// OnTriggerExit.
				if (!(a.isTrigger || b.isTrigger) || a.go == b.go || !a.bounds.Intersects(b.bounds)) continue;
				now.Add((a, b));
				if (!contacts.Contains((a, b))) enter.Add((a, b));
			}
		contacts = now;
		foreach (var (a, b) in enter)
		{
			if (a && b) a.gameObject.SendMessage("OnTriggerEnter", b);
			if (a && b) b.gameObject.SendMessage("OnTriggerEnter", a);
		}
	}
}

public struct LayerMask
{
	static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };
	public static int NameToLayer(string layerName) => layerName == null ? -1 : System.Array.IndexOf(names, layerName);
	public static string LayerToName(int layer) => layer >= 0 && layer < names.Length ? names[layer] ?? "" : "";
}
