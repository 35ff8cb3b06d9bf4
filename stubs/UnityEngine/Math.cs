// Stand-in for the Unity engine (UnityEngine): the value types that the game's scripts use. Not
// Unity's code.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }
		internal float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		internal Vector3 normalized { get { return magnitude > 1e-6f ? this * (1 / magnitude) : zero; } }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		/// <summary>
		/// Trailing zeros are dropped and at most three decimals kept, so (1, 0.5, 0) prints as is.
		/// Unity prints a fixed number of decimals instead.
		/// </summary>
		public override string ToString()
		{
			return "(" + StandIn.Number(x) + ", " + StandIn.Number(y) + ", " + StandIn.Number(z) + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		// The rotation that turns the z axis to forward with y kept up, from its rotation matrix.
		internal static Quaternion LookRotation(Vector3 forward)
		{
			var f = forward.normalized;
			var r = Vector3.Cross(new Vector3(0, 1, 0), f).normalized;
			if (r.magnitude < 0.5f)
				r = new Vector3(1, 0, 0);
			var u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s2 = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4, (r.y - u.x) / s2);
		}
	}

	public struct Matrix4x4
	{
		Vector3 column0, column1, column2, translation;

		internal static Matrix4x4 identity
		{
			get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); }
		}

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4
			{
				column0 = q * new Vector3(s.x, 0, 0),
				column1 = q * new Vector3(0, s.y, 0),
				column2 = q * new Vector3(0, 0, s.z),
				translation = pos
			};
		}

		internal Vector3 MultiplyPoint(Vector3 point)
		{
			return column0 * point.x + column1 * point.y + column2 * point.z + translation;
		}

		internal Vector3 MultiplySize(Vector3 size)
		{
			return new Vector3(column0.magnitude * size.x, column1.magnitude * size.y, column2.magnitude * size.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		/// <summary>
		/// Up to three decimals are printed with trailing zeros dropped. Unity's Color prints
		/// exactly three, as in RGBA(1.000, 1.000, 1.000, 1.000).
		/// </summary>
		public override string ToString()
		{
			return "RGBA(" + StandIn.Number(r) + ", " + StandIn.Number(g) + ", " + StandIn.Number(b) + ", " + StandIn.Number(a) + ")";
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		/// <summary>
		/// Prints bare numbers. Unity labels them, as in (x:0.00, y:0.00, width:1.00, height:1.00).
		/// </summary>
		public override string ToString()
		{
			return "(" + StandIn.Number(x) + ", " + StandIn.Number(y) + ", " + StandIn.Number(width) + ", " + StandIn.Number(height) + ")";
		}
	}
}
