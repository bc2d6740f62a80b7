// Stand-in for the game engine: its vectors, rotations and the little maths the scripts call.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }

		/// <summary>
		/// Any index other than 0 or 1 gives z here, unlike Unity, which throws for an index
		/// outside 0 to 2; this indexer also cannot be set.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

		public void Set (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		System.Numerics.Quaternion value;

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			float radians = (float)(Math.PI / 180);
			return new Quaternion { value = System.Numerics.Quaternion.CreateFromYawPitchRoll (y * radians, x * radians, z * radians) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			System.Numerics.Vector3 r = System.Numerics.Vector3.Transform (new System.Numerics.Vector3 (point.x, point.y, point.z), rotation.value);
			return new Vector3 (r.X, r.Y, r.Z);
		}
	}

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity;

		public static float Cos (float f) {
			return (float)Math.Cos (f);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		// max is excluded.
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}
