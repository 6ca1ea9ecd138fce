using System.Collections.Generic;

namespace MelteLio.StrategyX.Client.Api.Lifetimes
{
    /// <summary>
    /// Keeps an item in a collection for the span of a lifetime, as listener lists do.
    /// </summary>
    public static class LifetimeUtls
    {
        public static void Add<T>(this ICollection<T> collection, Lifetime lifetime, T item)
        {
            collection.Add(item);
            lifetime.AddAction(() => collection.Remove(item));
        }
    }
}
