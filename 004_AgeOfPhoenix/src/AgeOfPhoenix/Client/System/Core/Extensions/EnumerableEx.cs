using System;
using System.Collections.Generic;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// Sums of unsigned amounts (troops, items, resources), which System.Linq has no overload for.
    /// </summary>
    public static class EnumerableEx
    {
        public static ulong Sum<T>(this IEnumerable<T> source, Func<T, ulong> selector)
        {
            ulong sum = 0;
            foreach (var item in source)
            {
                sum += selector(item);
            }
            return sum;
        }
    }
}
