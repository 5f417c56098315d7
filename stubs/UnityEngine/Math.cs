// Stand-in for UnityEngine's value types and maths (Unity 4): Vector3, Quaternion (Unity's Z, X, Y
// Euler order), Mathf, Random (System.Random, seeded by the host), Ray and RaycastHit.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Vector3, Quaternion, Mathf, Random, Ray and RaycastHit keep only a few of Unity's members.
	/// </summary>
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 ClampMagnitude(Vector3 vector, float maxLength)
		{
			float length = (float)Math.Sqrt(vector.x * vector.x + vector.y * vector.y + vector.z * vector.z);
			return length > maxLength ? vector * (maxLength / length) : vector;
		}

		public override string ToString() { return $"({x:F2}, {y:F2}, {z:F2})"; }
	}

	public struct Quaternion
	{
		/// <summary>
		/// The components are internal here, while Unity's Quaternion exposes x, y, z and w
		/// publicly.
		/// </summary>
		internal float x, y, z, w;

		/// <summary>
		/// This constructor is private, while Unity's four-float Quaternion constructor is public.
		/// </summary>
		Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		/// <summary>Unity's order: about Z, then X, then Y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Multiply(Multiply(Axis(0, 1, 0, y), Axis(1, 0, 0, x)), Axis(0, 0, 1, z));
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		internal static Quaternion Multiply(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal Vector3 ToEuler()
		{
			double sinX = Math.Clamp(2 * (w * x - y * z), -1, 1);
			double ex = Math.Asin(sinX), ey, ez;
			if (Math.Abs(sinX) < 0.99999)
			{
				ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			}
			else
			{
				ey = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
				ez = 0;
			}
			return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
		}

		static float Degrees(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			if (d < 0) d += 360;
			return (float)Math.Round(d, 3) % 360;
		}
	}

	public struct Mathf
	{
		public static float Max(float a, float b) { return a > b ? a : b; }

		public static float Min(float a, float b) { return a < b ? a : b; }

		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }

		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	/// <summary>
	/// This Ray has no members, unlike Unity's, which holds an origin and a direction.
	/// </summary>
	public struct Ray
	{
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}
}
