using System.Collections.Generic;

namespace Utils
{
	/// <summary>
	/// Hands a list taken from ListPool back to its pool.
	/// </summary>
	public static class ListPoolEx
	{
		public static void Push<T>(this List<T> list)
		{
			ListPool<T>.Push(list);
		}
	}
}
