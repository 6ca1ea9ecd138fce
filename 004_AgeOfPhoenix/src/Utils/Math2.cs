using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Small float helpers the engine's Mathf lacks: range remapping, polar vectors and colour
	/// comparison within a tolerance.
	/// </summary>
	public static class Math2
	{
		/// <summary>
		/// Maps value linearly from from1..to1 onto from2..to2, without clamping. Example: 0 in
		/// -1..1 onto 0..10 gives 5.
		/// </summary>
		public static float Remap(float value, float from1, float to1, float from2, float to2)
		{
			return from2 + (value - from1) * (to2 - from2) / (to1 - from1);
		}

		/// <summary>
		/// Where value lies between from and to, as 0 at from and 1 at to, without clamping.
		/// </summary>
		public static float Remap01(float value, float from, float to)
		{
			return (value - from) / (to - from);
		}

		public static int CeilToInt(float value)
		{
			return (int)System.Math.Ceiling(value);
		}

		/// <summary>
		/// The vector of the given length at the given angle in radians.
		/// </summary>
		public static Vector2 Polar(float length, float angleRad)
		{
			return new Vector2(length * Mathf.Cos(angleRad), length * Mathf.Sin(angleRad));
		}

		/// <summary>
		/// True when every channel differs by at most threshold; ignoreAlpha leaves alpha out.
		/// </summary>
		public static bool Equals(Color a, Color b, float threshold, bool ignoreAlpha)
		{
			return Mathf.Abs(a.r - b.r) <= threshold &&
				Mathf.Abs(a.g - b.g) <= threshold &&
				Mathf.Abs(a.b - b.b) <= threshold &&
				(ignoreAlpha || Mathf.Abs(a.a - b.a) <= threshold);
		}
	}
}
