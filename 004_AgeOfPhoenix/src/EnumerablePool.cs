using System;
using System.Collections;
using System.Collections.Generic;
using Utils;

/// <summary>
/// This class provides a list of classes that implement IEnumerables. We use this instead of Linq to obtain IEnumerables in a garbage friendly
/// manner.
/// </summary>
public class EnumerablePool
{
	public static IEnumerable<T> Enumerator<T>(T[] list)
	{
		return EnumerableArrayPool<T>.Pop(list);
	}

	public static IEnumerable<T> Enumerator<T>(List<T> list)
	{
		return EnumerableListPool<T>.Pop(list);
	}

	public static IEnumerable<T> Enumerator<T>(System.Collections.ObjectModel.ReadOnlyCollection<T> list)
	{
		return EnumerableReadOnlyCollectionPool<T>.Pop(list);
	}
}

/// <summary>
/// 1. Provides a common IEnumerable.
/// 2. Better runtime memory allocation profiling.
/// 3. Enforces all developers using a common<T> implementation.
/// 4. Centralization of resource allocations allows for easier refactoring and enforced code reviews.
/// </summary>
public class EnumerableArrayPool<T>
{
	/// <summary>
	/// Maintains the IEnumerable<T> in a pool.
	/// </summary>
	public class Enumerable : IEnumerable<T>
	{
		/// <summary>
		/// One enumerable owns exactly one enumerator, so the same object is handed back on every
		/// GetEnumerator call. Two loops over one instance at the same time share its position.
		/// </summary>
		readonly Enumerator _enumerator;

		public Enumerable()
		{
			_enumerator = new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _enumerator;
		}

		public Enumerable SetTarget(T[] list) {

			_enumerator.Reset();
			_enumerator.SetTarget(list);
			return this;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _enumerator;
		}
	}

	/// <summary>
	/// Maintains the IEnumerator<T> in a pool.
	/// </summary>
	public class Enumerator : IEnumerator<T>
	{
		readonly Enumerable _enumerable;

		int _index;
		T[] _list;

		public Enumerator(Enumerable enumerable) {
			_enumerable = enumerable;
		}

		object IEnumerator.Current {
			// _index is one past the current element. For example, after the first MoveNext _index
			// is 1 and Current reads element 0.
			get { return _list[_index - 1]; }
		}

		public bool MoveNext() {

			// Index 0 through Length-1 advance. Once the end is reached the walker goes back to
			// its pool, so a loop that breaks early never returns it.
			if (_index >= 0 && _index < _list.Length) {

				_index++;
				return true;
			}

			// After this push the instance may be popped again, so it must not be enumerated
			// further.
			Push(_enumerable);
			Dispose();
			return false;
		}

		public void Reset() {
			_index = 0;
		}

		public T Current {
			get { return _list[_index - 1]; }
		}

		public void Dispose()
		{
			_list = null;
			_index = 0;
		}

		public void SetTarget(T[] list)
		{
			_list = list;
		}
	}

	/// <summary>
	/// Pooled enumerables are created on demand and never discarded.
	/// </summary>
	static readonly Stack<Enumerable> Stack = new Stack<Enumerable>();

	public static IEnumerable<T> Pop(T[] list)
	{
		if (Stack.Count != 0) {

			var enumerable = Stack.Pop();
			enumerable.SetTarget(list);
			return enumerable;
		}

		// A null array is accepted here but throws on the first MoveNext.
		return new Enumerable().SetTarget(list);
	}

	static void Push(Enumerable enumerable) {
		Stack.Push(enumerable);
	}
}

/// <summary>
/// 1. Provides a common IEnumerable.
/// 2. Better runtime memory allocation profiling.
/// 3. Enforces all developers using a common<T> implementation.
/// 4. Centralization of resource allocations allows for easier refactoring and enforced code reviews.
/// </summary>
public class EnumerableListPool<T>
{
	/// <summary>
	/// Maintains the IEnumerable<T> in a pool.
	/// </summary>
	public class Enumerable : IEnumerable<T>
	{
		readonly Enumerator _enumerator;

		public Enumerable()
		{
			_enumerator = new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _enumerator;
		}

		public Enumerable SetTarget(List<T> list)
		{
			_enumerator.Reset();
			_enumerator.SetTarget(list);
			return this;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _enumerator;
		}
	}

	/// <summary>
	/// Maintains the IEnumerator<T> in a pool.
	/// </summary>
	public class Enumerator : IEnumerator<T>
	{
		/// <summary>
		/// The list walker keeps no version check, so changing the list while walking it is not
		/// detected.
		/// </summary>
		readonly Enumerable _enumerable;
		
		int _index;
		List<T> _list;

		public Enumerator(Enumerable enumerable) {
			_enumerable = enumerable;
		}

		object IEnumerator.Current {
			get { return _list[_index - 1]; }
		}

		public bool MoveNext() {

			// The same rules as the array walker apply: _index stays one past the current item,
			// and reaching the end returns the walker to its pool.
			if (_index >= 0 && _index < _list.Count) {

				_index++;
				return true;
			}

			Push(_enumerable);
			Dispose();
			return false;
		}

		public void Reset() {
			_index = 0;
		}

		public T Current {
			get { return _list[_index - 1]; }
		}

		public void Dispose()
		{
			_list = null;
			_index = 0;
		}

		public void SetTarget(List<T> list)
		{
			_list = list;
		}
	}

	static readonly Stack<Enumerable> Stack = new Stack<Enumerable>();
	
	public static IEnumerable<T> Pop(List<T> list)
	{
		if (Stack.Count != 0) {

			var enumerable = Stack.Pop();
			enumerable.SetTarget(list);
			return enumerable;
		}

		return new Enumerable().SetTarget(list);
	}

	static void Push(Enumerable enumerable) {
		Stack.Push(enumerable);
	}
}

/// <summary>
/// 1. Provides a common IEnumerable.
/// 2. Better runtime memory allocation profiling.
/// 3. Enforces all developers using a common<T> implementation.
/// 4. Centralization of resource allocations allows for easier refactoring and enforced code reviews.
/// </summary>
public class EnumerableReadOnlyCollectionPool<T>
{
	/// <summary>
	/// Maintains the IEnumerable<T> in a pool.
	/// </summary>
	public class Enumerable : IEnumerable<T>
	{
		readonly Enumerator _enumerator;

		public Enumerable()
		{
			_enumerator = new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _enumerator;
		}

		public Enumerable SetTarget(System.Collections.ObjectModel.ReadOnlyCollection<T> list)
		{
			_enumerator.Reset();
			_enumerator.SetTarget(list);
			return this;
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _enumerator;
		}
	}

	/// <summary>
	/// Maintains the IEnumerator<T> in a pool.
	/// </summary>
	public class Enumerator : IEnumerator<T>
	{
		readonly Enumerable _enumerable;
		
		int _index;
		System.Collections.ObjectModel.ReadOnlyCollection<T> _list;

		public Enumerator(Enumerable enumerable) {
			_enumerable = enumerable;
		}

		object IEnumerator.Current {
			get { return _list[_index - 1]; }
		}

		public bool MoveNext() {

			// The same end-of-walk rule applies: reaching the end pushes this walker back to its
			// pool and clears it.
			if (_index >= 0 && _index < _list.Count) {

				_index++;
				return true;
			}

			Push(_enumerable);
			Dispose();
			return false;
		}

		public void Reset() {
			_index = 0;
		}

		public T Current {
			get { return _list[_index - 1]; }
		}

		public void Dispose()
		{
			_list = null;
			_index = 0;
		}

		public void SetTarget(System.Collections.ObjectModel.ReadOnlyCollection<T> list)
		{
			_list = list;
		}
	}

	static readonly Stack<Enumerable> Stack = new Stack<Enumerable>();

	public static IEnumerable<T> Pop(System.Collections.ObjectModel.ReadOnlyCollection<T> list)
	{
		if (Stack.Count != 0) {

			var enumerable = Stack.Pop();
			enumerable.SetTarget(list);
			return enumerable;
		}

		return new Enumerable().SetTarget(list);
	}

	static void Push(Enumerable enumerable) {
		Stack.Push(enumerable);
	}
}
