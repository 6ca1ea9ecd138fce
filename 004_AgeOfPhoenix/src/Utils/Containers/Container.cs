using System;
using System.Collections;
using System.Collections.Generic;

namespace Utils.Containers
{
	/// <summary>
	/// Holds services by their runtime type, one per type: mapping a second item of a type
	/// replaces the first. Get finds the item of exactly that type, else the first mapped item
	/// assignable to it, else gives the default. Enumerates in mapping order.
	/// </summary>
	public class Container<T> : IContainer<T>
	{
		private readonly Dictionary<Type, T> _map = new Dictionary<Type, T>();
		private readonly List<T> _items = new List<T>();

		public void Map(T item)
		{
			var type = item.GetType();
			T old;
			if (_map.TryGetValue(type, out old))
				_items.Remove(old);
			_map[type] = item;
			_items.Add(item);
		}

		public TT Get<TT>() where TT : T
		{
			var item = Get(typeof(TT));
			return item == null ? default(TT) : (TT)(object)item;
		}

		public T Get(Type type)
		{
			T item;
			if (_map.TryGetValue(type, out item))
				return item;
			foreach (var candidate in _items)
			{
				if (type.IsInstanceOfType(candidate))
					return candidate;
			}
			return default(T);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
