// Stand-in for the Unity engine: vectors, rotations, matrices and colours, as the scripts use them.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		public float this [int i] {
			get { return i == 0 ? x : i == 1 ? y : z; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public void Normalize () { this = normalized; }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static float Dot (Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static Vector4 operator * (Vector4 a, float d) { return new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d); }
		public static implicit operator Vector4 (Vector3 v) { return new Vector4 (v.x, v.y, v.z, 0); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		static Quaternion Axis (Vector3 axis, float degrees)
		{
			float h = degrees * Mathf.Deg2Rad / 2, s = (float)Math.Sin (h);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos (h));
		}

		/// <summary>Rotates about z, then x, then y, in degrees.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return Axis (Vector3.up, y) * Axis (Vector3.right, x) * Axis (Vector3.forward, z);
		}
		internal static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }

		internal Quaternion Normalized ()
		{
			float m = (float)Math.Sqrt (x * x + y * y + z * z + w * w);
			return m > 1e-6f ? new Quaternion (x / m, y / m, z / m, w / m) : identity;
		}
		internal static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }

		/// <summary>The rotation whose forward is the given direction and whose up leans to world up.</summary>
		internal static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized, r = Vector3.Cross (Vector3.up, f).normalized;
			if (r.sqrMagnitude < 1e-6f) r = Vector3.right;
			Vector3 u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = (float)Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	/// <summary>A 4x4 matrix; the index runs down the columns (row + 4 * column).</summary>
	public struct Matrix4x4
	{
		System.Numerics.Matrix4x4 n;

		public float this [int i] { get { return n[i % 4, i / 4]; } set { n[i % 4, i / 4] = value; } }
		internal float this [int row, int col] { get { return n[row, col]; } set { n[row, col] = value; } }

		internal static Matrix4x4 identity { get { return new Matrix4x4 { n = System.Numerics.Matrix4x4.Identity }; } }

		public Matrix4x4 inverse {
			get { var r = new Matrix4x4 (); System.Numerics.Matrix4x4.Invert (n, out r.n); return r; }
		}

		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b) { return new Matrix4x4 { n = a.n * b.n }; }

		public static Vector4 operator * (Matrix4x4 a, Vector4 v)
		{
			float[] c = { v.x, v.y, v.z, v.w }, r = new float[4];
			for (int i = 0; i < 4; i++)
				for (int k = 0; k < 4; k++)
					r[i] += a[i, k] * c[k];
			return new Vector4 (r[0], r[1], r[2], r[3]);
		}

		public Vector3 MultiplyPoint (Vector3 p)
		{
			Vector4 r = this * new Vector4 (p.x, p.y, p.z, 1);
			return new Vector3 (r.x / r.w, r.y / r.w, r.z / r.w);
		}

		public Vector3 MultiplyVector (Vector3 v)
		{
			Vector4 r = this * new Vector4 (v.x, v.y, v.z, 0);
			return new Vector3 (r.x, r.y, r.z);
		}

		/// <summary>Moves by pos after rotating by q.</summary>
		internal static Matrix4x4 TR (Vector3 pos, Quaternion q)
		{
			var r = identity;
			Vector3[] axes = { q * Vector3.right, q * Vector3.up, q * Vector3.forward };
			for (int c = 0; c < 3; c++)
				for (int i = 0; i < 3; i++)
					r[i, c] = axes[c][i];
			for (int i = 0; i < 3; i++) r[i, 3] = pos[i];
			return r;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 center, extents;
		internal Vector3 min { get { return center - extents; } }
		internal Vector3 max { get { return center + extents; } }
		/// <summary>
		/// Uses strict comparisons, so boxes that only touch on a face do not count; Unity's
		/// Bounds.Intersects uses &lt;= and &gt;= and counts them.
		/// </summary>
		internal bool Overlaps (Bounds o)
		{
			for (int i = 0; i < 3; i++)
				if (!(min[i] < o.max[i] && max[i] > o.min[i])) return false;
			return true;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		internal const float Deg2Rad = PI / 180;

		public static float Lerp (float a, float b, float t) { t = t < 0 ? 0 : t > 1 ? 1 : t; return a + (b - a) * t; }
		public static int Min (int a, int b) { return Math.Min (a, b); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }

		/// <summary>Moves toward target like a critically damped spring that settles in about smoothTime.</summary>
		public static float SmoothDamp (float current, float target, ref float velocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			if (dt <= 0) return current;
			float omega = 2 / Math.Max (0.0001f, smoothTime), x = omega * dt;
			float e = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target, temp = (velocity + omega * change) * dt;
			velocity = (velocity - omega * temp) * e;
			return target + (change + temp) * e;
		}
	}
}
