// Stand-in for Unity 4's maths types: Vector2/3/4, Quaternion (ZXY Euler), Color, Rect, Bounds, Mathf and Random.
using System.Globalization;
namespace UnityEngine;

public struct Vector2
{
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 zero => new Vector2(0, 0);
	public static Vector2 one => new Vector2(1, 1);
	public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
	public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
	public static bool operator ==(Vector2 a, Vector2 b) { var d = a - b; return d.x * d.x + d.y * d.y < 9.99999944E-11f; }
	public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
	public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	public override bool Equals(object o) => o is Vector2 v && this == v;
	public override int GetHashCode() => (x, y).GetHashCode();
}

public struct Vector3
{
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	/// <summary>
	/// Any index other than 0 or 1 reads and writes z here. Unity throws IndexOutOfRangeException
	/// for indexes outside 0..2.
	/// </summary>
	public float this[int i] { get => i == 0 ? x : i == 1 ? y : z; set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; } }
	public static Vector3 zero => new Vector3(0, 0, 0);
	public static Vector3 one => new Vector3(1, 1, 1);
	public static Vector3 up => new Vector3(0, 1, 0);
	public static Vector3 down => new Vector3(0, -1, 0);
	public static Vector3 forward => new Vector3(0, 0, 1);
	public static Vector3 back => new Vector3(0, 0, -1);
	public static Vector3 left => new Vector3(-1, 0, 0);
	public static Vector3 right => new Vector3(1, 0, 0);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
	public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	public static Vector3 operator *(float d, Vector3 a) => a * d;
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
	public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 9.99999944E-11f;
	public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
	public override bool Equals(object o) => o is Vector3 v && this == v;
	public override int GetHashCode() => (x, y, z).GetHashCode();
	public float sqrMagnitude => x * x + y * y + z * z;
	public float magnitude => Mathf.Sqrt(sqrMagnitude);
	public Vector3 normalized { get { float m = magnitude; return m > 1E-05f ? this / m : zero; } }
	public void Normalize() => this = normalized;
	public void Set(float new_x, float new_y, float new_z) { x = new_x; y = new_y; z = new_z; }
	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);
	public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
	public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
}

public struct Vector4
{
	public float x, y, z, w;
	public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
}

public struct Quaternion
{
	public float x, y, z, w;
	public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	public static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
	public static Quaternion AngleAxis(float angle, Vector3 axis)
	{
		axis = axis.normalized;
		float h = angle * Mathf.Deg2Rad * 0.5f, s = Mathf.Sin(h);
		return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(h));
	}
	public static Quaternion Euler(float x, float y, float z) => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
	public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);
	public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
		a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var u = new Vector3(q.x, q.y, q.z);
		var t = 2f * Vector3.Cross(u, v);
		return v + q.w * t + Vector3.Cross(u, t);
	}
	public static bool operator ==(Quaternion a, Quaternion b) => Dot(a, b) > 0.999999f;
	public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
	public override bool Equals(object o) => o is Quaternion q && this == q;
	public override int GetHashCode() => (x, y, z, w).GetHashCode();
	public static Quaternion Inverse(Quaternion q) { float n = Dot(q, q); return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n); }
	static Quaternion Norm(Quaternion q) { float n = Mathf.Sqrt(Dot(q, q)); return n < 1e-12f ? identity : new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n); }
	public static float Angle(Quaternion a, Quaternion b) => System.MathF.Acos(Mathf.Min(Mathf.Abs(Dot(a, b)), 1)) * 2 * Mathf.Rad2Deg;
	public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
	{
		t = Mathf.Clamp01(t);
		float d = Dot(a, b);
		if (d < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); d = -d; }
		float wa = 1 - t, wb = t;
		if (d < 0.9995f) { float th = System.MathF.Acos(d), s = Mathf.Sin(th); wa = Mathf.Sin(wa * th) / s; wb = Mathf.Sin(t * th) / s; }
		return Norm(new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb));
	}
	public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
	{
		Vector3 f = fromDirection.normalized, t = toDirection.normalized;
		float d = Vector3.Dot(f, t);
		if (d < -0.999999f) { var ax = Vector3.Cross(Vector3.right, f); if (ax.sqrMagnitude < 1e-6f) ax = Vector3.Cross(Vector3.up, f); return AngleAxis(180, ax); }
		var c = Vector3.Cross(f, t);
		return Norm(new Quaternion(c.x, c.y, c.z, 1 + d));
	}
	public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);
	public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
	{
		var f = forward.normalized;
		// A zero forward vector returns identity silently here. Unity also logs that the look
		// rotation viewing vector is zero.
		if (f.sqrMagnitude == 0) return identity;
		var r = Vector3.Cross(upwards, f);
		if (r.sqrMagnitude < 1e-12f) return FromToRotation(Vector3.forward, f);
		r = r.normalized;
		var u = Vector3.Cross(f, r);
		float m00 = r.x, m01 = u.x, m02 = f.x, m10 = r.y, m11 = u.y, m12 = f.y, m20 = r.z, m21 = u.z, m22 = f.z, tr = m00 + m11 + m22, s;
		if (tr > 0) { s = Mathf.Sqrt(tr + 1) * 2; return new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, s / 4); }
		if (m00 > m11 && m00 > m22) { s = Mathf.Sqrt(1 + m00 - m11 - m22) * 2; return new Quaternion(s / 4, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s); }
		if (m11 > m22) { s = Mathf.Sqrt(1 + m11 - m00 - m22) * 2; return new Quaternion((m01 + m10) / s, s / 4, (m12 + m21) / s, (m02 - m20) / s); }
		s = Mathf.Sqrt(1 + m22 - m00 - m11) * 2; return new Quaternion((m02 + m20) / s, (m12 + m21) / s, s / 4, (m10 - m01) / s);
	}
	public Vector3 eulerAngles
	{
		get
		{
			float m12 = 2 * (y * z - w * x), ex = System.MathF.Asin(Mathf.Clamp(-m12, -1, 1)), ey, ez;
			if (Mathf.Abs(m12) < 0.99999f) { ey = System.MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)); ez = System.MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)); }
			else { ey = System.MathF.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z)); ez = 0; }
			return new Vector3(Deg(ex), Deg(ey), Deg(ez));
		}
		set => this = Euler(value);
	}
	static float Deg(float r) { float d = r * Mathf.Rad2Deg % 360; return d < 0 ? d + 360 : d; }
}

public struct Color
{
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	public Color(float r, float g, float b) : this(r, g, b, 1) { }
	public static Color black => new Color(0, 0, 0);
	public static Color blue => new Color(0, 0, 1);
	public static Color cyan => new Color(0, 1, 1);
	public static Color gray => new Color(0.5f, 0.5f, 0.5f);
	public static Color grey => gray;
	public static Color green => new Color(0, 1, 0);
	public static Color magenta => new Color(1, 0, 1);
	public static Color red => new Color(1, 0, 0);
	public static Color white => new Color(1, 1, 1);
	public static Color yellow => new Color(1, 0.921568632f, 0.0156862754f);
	public static Color clear => new Color(0, 0, 0, 0);
	public static bool operator ==(Color x, Color y) { float dr = x.r - y.r, dg = x.g - y.g, db = x.b - y.b, da = x.a - y.a; return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f; }
	public static bool operator !=(Color x, Color y) => !(x == y);
	public override bool Equals(object o) => o is Color c && this == c;
	public override int GetHashCode() => (r, g, b, a).GetHashCode();
}

public struct Rect
{
	public float x, y, width, height;
	public Rect(float left, float top, float width, float height) { x = left; y = top; this.width = width; this.height = height; }
	public static bool operator ==(Rect a, Rect b) => a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
	public static bool operator !=(Rect a, Rect b) => !(a == b);
	public override bool Equals(object o) => o is Rect r && this == r;
	public override int GetHashCode() => (x, y, width, height).GetHashCode();
}

public struct Bounds
{
	public Vector3 center, extents;
	public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
	public Vector3 size { get => extents * 2; set => extents = value * 0.5f; }
	public Vector3 min => center - extents;
	public Vector3 max => center + extents;
	public bool Contains(Vector3 point) { Vector3 a = min, b = max; return point.x >= a.x && point.x <= b.x && point.y >= a.y && point.y <= b.y && point.z >= a.z && point.z <= b.z; }
	public bool Intersects(Bounds o) { Vector3 a = min, b = max, c = o.min, d = o.max; return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z; }
}

public static class Mathf
{
	public const float PI = 3.14159274f, Infinity = float.PositiveInfinity, Deg2Rad = PI / 180f, Rad2Deg = 57.29578f;
	public static float Sin(float f) => System.MathF.Sin(f);
	public static float Cos(float f) => System.MathF.Cos(f);
	public static float Sqrt(float f) => System.MathF.Sqrt(f);
	public static float Abs(float f) => System.Math.Abs(f);
	public static int Abs(int i) => System.Math.Abs(i);
	public static float Min(float a, float b) => a < b ? a : b;
	public static int Min(int a, int b) => a < b ? a : b;
	public static float Max(float a, float b) => a > b ? a : b;
	public static int Max(int a, int b) => a > b ? a : b;
	public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
	public static float Clamp01(float value) => Clamp(value, 0, 1);
	public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	public static bool Approximately(float a, float b) => Abs(b - a) < Max(1E-06f * Max(Abs(a), Abs(b)), 1.121039E-44f);
	public static int RoundToInt(float f) => (int)System.Math.Round(f);
	public static int FloorToInt(float f) => (int)System.Math.Floor(f);
}

public static class Random
{
	static int s = System.Environment.TickCount;
	static System.Random r = new System.Random(s);
	public static int seed { get => s; set { s = value; r = new System.Random(value); } }
	public static float value => r.Next(0x1000001) / (float)0x1000000;
	public static float Range(float min, float max) => min + value * (max - min);
	public static int Range(int min, int max) => max <= min ? min : r.Next(min, max);
}
