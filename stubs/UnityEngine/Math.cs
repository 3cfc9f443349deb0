/*
 * Stand-in for the Unity engine: vectors, rotations, colours, rectangles, and rays cast against
 * flat ground at y = 0. Rotations hand on to System.Numerics.
 */
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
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

		Quaternion(Numerics.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }

		Numerics.Quaternion Numeric { get { return new Numerics.Quaternion(x, y, z, w); } }

		// Faces forward with the world's up kept up: a turn about y, then a pitch about x.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float yaw = (float)Math.Atan2(forward.x, forward.z);
			float pitch = -(float)Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z));
			return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			Numerics.Quaternion from = a.Numeric.Length() > 0 ? Numerics.Quaternion.Normalize(a.Numeric) : a.Numeric;
			Numerics.Quaternion slerp = Numerics.Quaternion.Slerp(from, Numerics.Quaternion.Normalize(b.Numeric), Math.Clamp(t, 0, 1));
			return new Quaternion(Numerics.Quaternion.Normalize(slerp));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Numerics.Vector3 v = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.Numeric);
			return new Vector3(v.X, v.Y, v.Z);
		}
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
	}

	/// <summary>
	/// Only distance is kept here, while Unity's hit also gives the point, the normal and the
	/// collider.
	/// </summary>
	public struct RaycastHit
	{
		public float distance;
	}

	public static class Physics
	{
		/// <summary>
		/// Colliders are ignored here, unlike Unity. The distance runs along the ray, so an origin
		/// at y 2 with direction (1, -1, 0) gives 2 × 1.41, about 2.83.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			if (origin.y < 0 || direction.y >= 0)
				return false;
			hitInfo.distance = origin.y / -direction.y * direction.magnitude;
			return hitInfo.distance <= maxDistance;
		}
	}
}
