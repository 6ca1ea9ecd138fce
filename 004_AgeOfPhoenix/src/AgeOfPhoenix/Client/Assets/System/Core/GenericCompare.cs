/*
 * Equality comparer over plain objects that treats two instances of T as equal when the key picked
 * by the supplied selector is equal, so a collection of object can be grouped or deduplicated by
 * one property of T.
 */
using System.Collections.Generic;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
    public class GenericCompare<T> : IEqualityComparer<object> where T : class
    {
        private readonly global::System.Func<T, object> _expr;

        public GenericCompare(global::System.Func<T, object> expr)
        {
            this._expr = expr;
        }

        /// <summary>
        /// Two values that are both null or not T count as equal; one T against a null or non-T is
        /// unequal; only two T values reach the selector.
        /// </summary>
        public bool Equals(object x, object y)
        {
            var first = x as T;
            var second = y as T;
            if (first == null && second == null)
                return true;
            if (first == null || second == null)
                return false;

            return Compare(first, second);
        }

        private bool Compare(T x, T y)
        {
            var first = _expr(x);
            var second = _expr(y);
            // A null key equals only another null key; otherwise the key's own Equals decides.
            return first == null ? second == null : first.Equals(second);
        }

        public int GetHashCode(object obj)
        {
            return GetHashCode(obj as T);
        }

        /// <summary>
        /// Hashes the same key that Compare tests, so equal items hash alike; a null key hashes to
        /// 0. A non-T given to the object overload reaches the selector as null.
        /// </summary>
        public int GetHashCode(T obj)
        {
            var key = _expr(obj);
            return key == null ? 0 : key.GetHashCode();
        }
    }
}
