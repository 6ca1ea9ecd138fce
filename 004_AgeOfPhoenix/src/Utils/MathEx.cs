using UnityEngine;

namespace Utils
{
	/// <summary>
	/// Clamping written on the value itself.
	/// </summary>
	public static class MathEx
	{
		public static int Clamp(this int value, int min, int max)
		{
			return Mathf.Clamp(value, min, max);
		}

		public static float Clamp01(this float value)
		{
			return Mathf.Clamp01(value);
		}
	}
}
