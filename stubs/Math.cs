// A plain stand-in for the Unity engine's math types, not the real thing: only the members that the
// game's scripts, the example and the tests call. A rotation is kept as its Euler angles.
namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y) : this (x, y, 0) { }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public float magnitude { get { return (float)System.Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
		}

		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z) {
			Quaternion q = new Quaternion ();
			q.eulerAngles = new Vector3 (Angle (x), Angle (y), Angle (z));
			return q;
		}

		// Turns each angle the shorter way, t of the way from a to b.
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			t = System.Math.Clamp (t, 0, 1);
			return Euler (Turn (a.eulerAngles.x, b.eulerAngles.x, t), Turn (a.eulerAngles.y, b.eulerAngles.y, t), Turn (a.eulerAngles.z, b.eulerAngles.z, t));
		}

		private static float Turn (float from, float to, float t) { return from + (Angle (to - from + 180) - 180) * t; }

		private static float Angle (float a) { return ((a % 360) + 360) % 360; }
	}

	public static class Mathf {
		public const float Deg2Rad = (float)(System.Math.PI / 180);
		public const float Rad2Deg = (float)(180 / System.Math.PI);

		public static float Atan (float f) { return (float)System.Math.Atan (f); }
		public static float Sin (float f) { return (float)System.Math.Sin (f); }
		public static float Cos (float f) { return (float)System.Math.Cos (f); }
		public static float Pow (float f, float p) { return (float)System.Math.Pow (f, p); }
		public static float Abs (float f) { return System.Math.Abs (f); }
		public static int Min (int a, int b) { return System.Math.Min (a, b); }
		public static int Max (int a, int b) { return System.Math.Max (a, b); }
	}

	public static class Random {
		private static readonly System.Random random = new System.Random ();

		// Both ends included.
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }

		// The max is left out.
		public static int Range (int min, int max) { return max <= min ? min : random.Next (min, max); }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString () { return string.Format ("({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", x, y, width, height); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}
}
