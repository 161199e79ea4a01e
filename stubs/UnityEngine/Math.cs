// Stand-in for Unity's math types (Vector3, Vector2, Quaternion, Color, Mathf): the members the game
// calls, with Unity's conventions (a Quaternion is kept as its Euler angles, applied Z, X then Y).
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one
		{
			get { return new Vector3(1, 1, 1); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Max(0, Math.Min(1, t));
			return a + (b - a) * t;
		}

		public override string ToString()
		{
			return string.Format("({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		private Vector3 euler;

		public Vector3 eulerAngles
		{
			get { return euler; }
		}

		public static Quaternion Euler(Vector3 euler)
		{
			Quaternion q = new Quaternion();
			q.euler = euler;
			return q;
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			Vector3 from = a.euler, to = b.euler;
			return Euler(new Vector3(Mathf.LerpAngle(from.x, to.x, t), Mathf.LerpAngle(from.y, to.y, t), Mathf.LerpAngle(from.z, to.z, t)));
		}

		// Turns the forward axis (z) to the direction, with no roll.
		public static Quaternion LookRotation(Vector3 forward)
		{
			double flat = Math.Sqrt(forward.x * forward.x + forward.z * forward.z);
			return Euler(new Vector3((float)(-Math.Atan2(forward.y, flat) * 180 / Math.PI), (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI), 0));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			point = Turn(point, rotation.euler.z, 0, 1);
			point = Turn(point, rotation.euler.x, 1, 2);
			return Turn(point, rotation.euler.y, 2, 0);
		}

		// Rotates the two named axes (0 x, 1 y, 2 z) by the angle in degrees.
		private static Vector3 Turn(Vector3 v, float degrees, int from, int to)
		{
			double r = degrees * Math.PI / 180;
			float[] a = { v.x, v.y, v.z };
			float f = a[from], t = a[to];
			a[from] = (float)(f * Math.Cos(r) - t * Math.Sin(r));
			a[to] = (float)(f * Math.Sin(r) + t * Math.Cos(r));
			return new Vector3(a[0], a[1], a[2]);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = 1;
		}

		public static Color grey
		{
			get { return new Color(0.5f, 0.5f, 0.5f); }
		}
	}

	public static class Mathf
	{
		public static float Pow(float f, float p)
		{
			return (float)Math.Pow(f, p);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		// Interpolates between angles in degrees the short way round, t clamped to 0..1.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180) delta -= 360;
			return a + delta * Math.Max(0, Math.Min(1, t));
		}
	}
}
