// Stand-in for the Unity engine (Color, Color32, Mathf, Random): a plain replacement that lets the level scripts run outside Unity.
using System;

namespace UnityEngine {
	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color(1, 1, 1, 1); }
		}

		public static Color green {
			get { return new Color(0, 1, 0, 1); }
		}

		public static Color clear {
			get { return new Color(0, 0, 0, 0); }
		}

		public static Color Lerp(Color a, Color b, float t)
		{
			// Unlike Unity's Color.Lerp, which clamps t to 0..1, this stub uses t as given, so t =
			// 2 goes past b.
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static bool operator ==(Color a, Color b)
		{
			return Math.Abs(a.r - b.r) < 1e-4f && Math.Abs(a.g - b.g) < 1e-4f && Math.Abs(a.b - b.b) < 1e-4f && Math.Abs(a.a - b.a) < 1e-4f;
		}

		public static bool operator !=(Color a, Color b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Color && this == (Color)other;
		}

		public override int GetHashCode()
		{
			return r.GetHashCode() ^ g.GetHashCode() << 2 ^ b.GetHashCode() >> 2 ^ a.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct Color32 {
		public byte r;
		public byte g;
		public byte b;
		public byte a;

		public Color32(byte r, byte g, byte b, byte a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Color32 c)
		{
			return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}

		public static implicit operator Color32(Color c)
		{
			return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
		}

		static byte ToByte(float f)
		{
			return (byte)Math.Round(Math.Min(1, Math.Max(0, f)) * 255);
		}

		public static bool operator ==(Color32 x, Color32 y)
		{
			return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		}

		public static bool operator !=(Color32 x, Color32 y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return other is Color32 && this == (Color32)other;
		}

		public override int GetHashCode()
		{
			return r | g << 8 | b << 16 | a << 24;
		}
	}

	public static class Mathf {
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Clamp(float value, float min, float max)
		{
			return Math.Max(min, Math.Min(max, value));
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// An int from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}
	}
}
