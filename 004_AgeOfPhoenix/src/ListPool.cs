using System.Collections.Generic;
using Utils;
using UnityEngine;

/// <summary>
/// 1. Provides a common List interface to ensure pooled resources are managed and categorized.
/// 2. Better runtime memory allocation profiling.
/// 3. Enforces all developers using a common<T> implementation.
/// 4. Centralization of resource allocations allows for easier refactoring and enforced code reviews.
/// </summary>
public class ListPool
{
	/// <summary>
	/// Non-generic front end that picks ListPool&lt;T&gt; from the argument type, so callers write
	/// ListPool.Pop&lt;int&gt;().
	/// </summary>
	public static List<T> Pop<T>()
	{
		return ListPool<T>.Pop();
	}

	public static List<T> Pop<T>(int capacity)
	{
		return ListPool<T>.Pop(capacity);
	}

	public static List<T> Pop<T>(IEnumerable<T> value)
	{
		return ListPool<T>.Pop(value);
	}

	public static void Push<T>(List<T> list)
	{
		ListPool<T>.Push(list);
	}

	/// <summary>
	/// The returned walker returns itself to its pool once MoveNext runs past the end.
	/// </summary>
	public static IEnumerable<T> Enumerable<T>(List<T> list)
	{
		return EnumerableListPool<T>.Pop(list);
	}
}
