using System;
using System.Collections.Generic;

namespace Utils.Containers
{
	/// <summary>
	/// A set of services looked up by type, one instance per type.
	/// </summary>
	public interface IContainer<T> : IEnumerable<T>
	{
		void Map(T item);

		TT Get<TT>() where TT : T;

		T Get(Type type);
	}
}
