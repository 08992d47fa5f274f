// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Rect, Color,
// Mathf, Random): the members the game's scripts use, with the engine's conventions (left-handed,
// +z forward, Euler angles in degrees applied z, x, then y).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		/// <summary>
		/// Drops trailing zeros, so a value prints as (2, 0.11), while Unity always prints a fixed
		/// number of decimals; Vector3 below does the same.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => MathF.Sqrt(sqrMagnitude);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		/// <summary>Equal when closer than 1e-5, as the engine compares.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		/// <summary>Rotates the vector.</summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}

		/// <summary>z degrees about the z axis, then x about x, then y about y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			const float half = MathF.PI / 360;
			return new Quaternion(0, MathF.Sin(y * half), 0, MathF.Cos(y * half)) * new Quaternion(MathF.Sin(x * half), 0, 0, MathF.Cos(x * half)) * new Quaternion(0, 0, MathF.Sin(z * half), MathF.Cos(z * half));
		}

		/// <summary>The Euler angles, each 0..360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float n = x * x + y * y + z * z + w * w;
				return new Vector3(
					Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z) / n, -1, 1))),
					Degrees(MathF.Atan2(2 * (x * z + w * y), n - 2 * (x * x + y * y))),
					Degrees(MathF.Atan2(2 * (x * y + w * z), n - 2 * (x * x + z * z))));
			}
		}

		static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;

		/// <summary>Faces forward with the world's up kept up.</summary>
		public static Quaternion LookRotation(Vector3 forward) => forward.sqrMagnitude == 0 ? identity :
			Euler(-MathF.Asin(forward.y / forward.magnitude) * 180 / MathF.PI, MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, 0);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = cos < 0 ? -1 : 1, wa = 1 - t, wb = t;
			float angle = MathF.Acos(Math.Min(cos * sign, 1));
			if (angle > 1e-3f)
			{
				wa = MathF.Sin(wa * angle) / MathF.Sin(angle);
				wb = MathF.Sin(wb * angle) / MathF.Sin(angle);
			}
			wb *= sign;
			return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Prints bare numbers without trailing zeros, such as (0, 9, 64, 0), while Unity's Rect
		/// labels each value as x:, y:, width: and height:.
		/// </summary>
		public override string ToString() => $"({x:0.##}, {y:0.##}, {width:0.##}, {height:0.##})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color white => new Color(1, 1, 1);
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		/// <summary>
		/// Player.Reset seeds this with 0, so every run draws the same numbers, unlike Unity's
		/// varying seed. Range here never returns max, while Unity's float Range can.
		/// </summary>
		internal static System.Random generator;

		/// <summary>min included, max excluded.</summary>
		public static float Range(float min, float max) => min + generator.NextSingle() * (max - min);
	}
}
