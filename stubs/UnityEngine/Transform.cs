// Stand-in for Unity 4's Transform: local pose, world pose composed through parents, hierarchy and lookups.
using System.Collections.Generic;
namespace UnityEngine;

public enum Space { World = 0, Self = 1 }

public class Transform : Component
{
	internal Transform p;
	internal List<Transform> kids = new List<Transform>();
	internal Transform() { }
	public Vector3 localPosition { get; set; }
	public Quaternion localRotation { get; set; } = Quaternion.identity;
	public Vector3 localScale { get; set; } = Vector3.one;
	public Vector3 position { get => p == null ? localPosition : p.TransformPoint(localPosition); set => localPosition = p == null ? value : p.InverseTransformPoint(value); }
	public Quaternion rotation { get => p == null ? localRotation : p.rotation * localRotation; set => localRotation = p == null ? value : Quaternion.Inverse(p.rotation) * value; }
	/// <summary>
	/// World scale is the plain per-axis product of local scales, which matches Unity only while
	/// parent rotations keep the axes aligned.
	/// </summary>
	public Vector3 lossyScale => p == null ? localScale : Vector3.Scale(p.lossyScale, localScale);
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
	public Vector3 forward => rotation * Vector3.forward;
	public Vector3 up => rotation * Vector3.up;
	public Vector3 right => rotation * Vector3.right;
	public Transform root { get { var t = this; while (t.p != null) t = t.p; return t; } }
	public int childCount => kids.Count;
	public Transform GetChild(int index) => kids[index];
	public Transform parent
	{
		get => p;
		set
		{
			Vector3 pos = position, sc = lossyScale; Quaternion rot = rotation;
			p?.kids.Remove(this);
			p = value; p?.kids.Add(this);
			position = pos; rotation = rot;
			localScale = p == null ? sc : Div(sc, p.lossyScale, sc);
			Engine.Refresh(go);
		}
	}
	static Vector3 Div(Vector3 a, Vector3 b, Vector3 z) => new Vector3(b.x == 0 ? z.x : a.x / b.x, b.y == 0 ? z.y : a.y / b.y, b.z == 0 ? z.z : a.z / b.z);
	public Vector3 TransformPoint(Vector3 position) => this.position + rotation * Vector3.Scale(lossyScale, position);
	public Vector3 InverseTransformPoint(Vector3 position) => Div(Quaternion.Inverse(rotation) * (position - this.position), lossyScale, Vector3.zero);
	public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self) => Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
	public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
	{
		var q = Quaternion.Euler(eulerAngles);
		if (relativeTo == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
	}
	public void LookAt(Transform target) => LookAt(target.position);
	public void LookAt(Vector3 worldPosition) { var d = worldPosition - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, Vector3.up); }
	public Transform Find(string name)
	{
		var t = this;
		foreach (var part in name.Split('/'))
		{
			Transform f = null;
			foreach (var k in t.kids) if (k.name == part) { f = k; break; }
			if (f == null) return null;
			t = f;
		}
		return t;
	}
}
