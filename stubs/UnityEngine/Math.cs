// Stands in for the Unity engine's maths types (not rebuilt here); the vector and quaternion
// maths is handed on to System.Numerics.
using N = System.Numerics;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return n.Length(); } }
		// As in Unity, a vector too short to normalize becomes zero.
		public Vector3 normalized { get { return magnitude > 1e-5f ? From(N.Vector3.Normalize(n)) : zero; } }
		public void Normalize () { this = normalized; }
		public static float Dot (Vector3 a, Vector3 b) { return N.Vector3.Dot(a.n, b.n); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			return d.magnitude <= maxDistanceDelta ? target : current + d.normalized * maxDistanceDelta;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return From(a.n + b.n); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return From(a.n - b.n); }
		public static Vector3 operator * (Vector3 a, float d) { return From(a.n * d); }
		public static Vector3 operator * (float d, Vector3 a) { return From(a.n * d); }
		public override string ToString () { return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Quaternion {
		const float Rad = System.MathF.PI / 180f;
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		internal N.Quaternion n { get { return new N.Quaternion(x, y, z, w); } }
		static Quaternion From (N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		// Rotates about z, then x, then y, as Unity's Euler does.
		public static Quaternion Euler (float x, float y, float z) { return From(N.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad)); }
		public static Quaternion Euler (Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
		public static Quaternion AngleAxis (float angle, Vector3 axis) { return From(N.Quaternion.CreateFromAxisAngle(axis.normalized.n, angle * Rad)); }
		public static Quaternion Inverse (Quaternion q) { return From(N.Quaternion.Inverse(q.n)); }

		public void ToAngleAxis (out float angle, out Vector3 axis) {
			N.Quaternion q = N.Quaternion.Normalize(w < 0 ? -n : n);
			angle = 2f * System.MathF.Acos(System.Math.Min(q.W, 1f)) / Rad;
			axis = new Vector3(q.X, q.Y, q.Z).normalized;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return From(a.n * b.n); }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return Vector3.From(N.Vector3.Transform(v.n, q.n)); }
	}

	/// <summary>
	/// Only TRS exists here, and the matrix it builds cannot be read back, unlike Unity's, whose
	/// elements and operators are public.
	/// </summary>
	public struct Matrix4x4 {
		N.Matrix4x4 m;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) {
			Matrix4x4 r;
			r.m = N.Matrix4x4.CreateScale(s.n) * N.Matrix4x4.CreateFromQuaternion(q.n) * N.Matrix4x4.CreateTranslation(pos.n);
			return r;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public static class Mathf {
		public static float Floor (float f) { return System.MathF.Floor(f); }
		// Halves round to even, as in Unity.
		public static int RoundToInt (float f) { return (int)System.MathF.Round(f); }
		public static float Acos (float f) { return System.MathF.Acos(f); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		// The maximum is excluded.
		public static int Range (int min, int max) { return random.Next(min, max); }
	}
}
