// Stand-in for the Unity engine (Quaternion): a plain replacement that lets the level scripts run outside Unity.
using System;

namespace UnityEngine {
	public struct Quaternion {
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion(0, 0, 0, 1); }
		}

		/// <summary>
		/// Private in this stub, unlike Unity, where AngleAxis is public.
		/// </summary>
		static Quaternion AngleAxis(float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		/// <summary>
		/// Rotates around z, then x, then y, as Unity does.
		/// </summary>
		public static Quaternion Euler(Vector3 euler)
		{
			return AngleAxis(euler.y, new Vector3(0, 1, 0)) * AngleAxis(euler.x, new Vector3(1, 0, 0)) * AngleAxis(euler.z, new Vector3(0, 0, 1));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return Euler(new Vector3(x, y, z));
		}

		/// <summary>
		/// Angles in degrees, each read back in 0–360.
		/// </summary>
		public Vector3 eulerAngles {
			// Read-only in this stub; Unity also lets eulerAngles be set.
			get {
				double sinX = 2 * (w * x - y * z);
				double ex = Math.Abs(sinX) >= 1 ? Math.PI / 2 * Math.Sign(sinX) : Math.Asin(sinX);
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
			}
		}

		static float Wrap(double radians)
		{
			double d = radians * 180 / Math.PI % 360;
			if (d < 0) {
				d += 360;
			}
			return d > 359.9999 ? 0 : (float)d;
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			Vector3 a = from / Math.Max(from.magnitude, 1e-6f);
			Vector3 b = to / Math.Max(to.magnitude, 1e-6f);
			Vector3 c = Vector3.Cross(a, b);
			float d = Vector3.Dot(a, b);
			if (d < -0.999999f) {
				Vector3 axis = Math.Abs(a.x) < 0.9f ? Vector3.Cross(a, new Vector3(1, 0, 0)) : Vector3.Cross(a, new Vector3(0, 1, 0));
				return AngleAxis(180, axis / axis.magnitude);
			}
			Quaternion q = new Quaternion(c.x, c.y, c.z, 1 + d);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}

		public override string ToString()
		{
			// Prints the Euler angles, unlike Unity, which prints the four components.
			return eulerAngles.ToString();
		}
	}
}
