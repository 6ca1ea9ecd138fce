using System;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.Utils
{
    /// <summary>
    /// Collection helpers the client calls on sequences that have no ForEach of their own.
    /// </summary>
    public static class CollectionUtils
    {
        /// <summary>
        /// Runs the action on each element in order. The sequence is copied first, so the action may change the
        /// collection it came from.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in new List<T>(source))
            {
                action(item);
            }
        }
    }
}
