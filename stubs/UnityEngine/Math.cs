// Stand-in for the engine's maths types (UnityEngine): only the members the scripts call. Every rotation
// the scripts make is about z, so a Quaternion here holds that one angle.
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

		public void Normalize()
		{
			float length = (float)Math.Sqrt(x * x + y * y);
			if (length > 0)
			{
				x /= length;
				y /= length;
			}
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public static Vector3 forward => new Vector3(0, 0, 1);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		//degrees about z, from 0 to 360
		private float angle;

		public static Quaternion identity => new Quaternion();

		public Vector3 eulerAngles => new Vector3(0, 0, angle);

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { angle = ((z % 360) + 360) % 360 };
		}

		//turns the object's up towards upwards
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			return Euler(0, 0, Mathf.Atan2(-upwards.x, upwards.y) * 57.29578f);
		}

		//the shorter way round, a part t of it
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			float turn = ((b.angle - a.angle) % 360 + 540) % 360 - 180;
			return Euler(0, 0, a.angle + turn * Math.Clamp(t, 0, 1));
		}

		internal Vector3 Turn(Vector3 v)
		{
			double radians = angle / 57.29578;
			return new Vector3((float)(v.x * Math.Cos(radians) - v.y * Math.Sin(radians)), (float)(v.x * Math.Sin(radians) + v.y * Math.Cos(radians)), v.z);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);

		public static float Round(float f) => (float)Math.Round(f);

		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);

		//an exponential approach that covers about all the way in smoothTime: no overshoot, and no move while time stands
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			if (Time.deltaTime == 0)
				return current;
			float next = current + (target - current) * (1 - (float)Math.Exp(-4 * Time.deltaTime / smoothTime));
			currentVelocity = (next - current) / Time.deltaTime;
			return next;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public bool Intersects(Bounds other)
		{
			return Math.Abs(center.x - other.center.x) <= (size.x + other.size.x) / 2 && Math.Abs(center.y - other.center.y) <= (size.y + other.size.y) / 2 && Math.Abs(center.z - other.center.z) <= (size.z + other.size.z) / 2;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red => new Color { r = 1, a = 1 };
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		//the upper bound is left out; equal bounds give that value
		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

		public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
	}
}
