using System;
using System.Collections;
using System.Collections.Generic;
using Utils;
using UnityEngine;

/// <summary>
/// 1. Provides a common List interface to ensure pooled resources are managed and categorized.
/// 2. Better runtime memory allocation profiling.
/// 3. Enforces all developers using a common<T> implementation.
/// 4. Centralization of resource allocations allows for easier refactoring and enforced code reviews.
/// </summary>
public class ListPool<T>
{
	/// <summary>
	/// One pool per element type T, and it is not synchronized, so it should be used from one
	/// thread.
	/// </summary>
	static readonly Stack<List<T>> Stack = new Stack<List<T>>(8);

	public static List<T> Pop()
	{
		return PopList();
	}

	public static List<T> Pop(int capacity)
	{
		return PopList(capacity);
	}

	public static List<T> Pop(IEnumerable<T> value)
	{
		List<T> list = PopList();
		// A null value throws from AddRange after the list has already left the pool.
		list.AddRange(value);
		return list;
	}

	public static void Push(List<T> list)
	{
		if (list != null)
			PushList(list);
	}

	static List<T> PopList()
	{
		if (Stack.Count == 0)
			return new List<T>(8);

		return Stack.Pop();
	}

	static List<T> PopList(int capacity)
	{
		if (Stack.Count == 0)
			return new List<T>(capacity);
		
		var list = Stack.Pop();
		// Growing to the requested capacity is done only when needed, so a reused list may be
		// larger than asked for.
		if (list.Capacity < capacity)
			list.Capacity = capacity;
		
		return list;
	}

	static void PushList(List<T> list)
	{
		// Cleared before the duplicate check, so pushing a list that is already pooled empties it
		// and then throws ArgumentException.
		list.Clear();

		// The Contains scan costs O(pool size) for every push.
		if (Stack.Contains(list))
			throw new ArgumentException ();
		
		Stack.Push (list);
	}
}
