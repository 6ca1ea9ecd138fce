/*
 * Wraps a count of game-time ticks in a value type whose equality, ordering and arithmetic all act
 * on the single stored long. Methods return new values rather than changing the instance. The
 * seconds helpers go through TimeSpan.FromSeconds before adding or subtracting ticks. The
 * operators, Equals and CompareTo all agree with the order of the raw tick count.
 */
using System;
using MelteLio.StrategyX.Common.Annotations;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    /// <summary>
    /// representing DateTime.UtcNow.Ticks with gametime correction.
    /// Gametime starts from 0.
    /// </summary>
    [Serializable]
    public struct LocalTicks : IComparable
    {
        public static readonly LocalTicks Zero = new LocalTicks(0);
        /// <summary>
        /// The only state; a default-constructed value has 0 ticks and so equals Zero.
        /// </summary>
        private readonly long _ticks;

        public bool Equals(LocalTicks other)
        {
            return _ticks == other._ticks;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is LocalTicks && Equals((LocalTicks) obj);
        }

        public override int GetHashCode()
        {
            return _ticks.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            // Null sorts before any value, while a non-LocalTicks argument throws instead of being
            // compared.
            if (obj == null)
                return 1;

            if (obj is LocalTicks)
                return _ticks.CompareTo(((LocalTicks) obj)._ticks);

            throw new ArgumentException("Object is not a LocalTicks");
        }

        public LocalTicks(long ticks)
        {
            _ticks = ticks;
        }

        /// <summary>
        /// Seconds in total
        /// </summary>
        public long TotalSeconds
        {
            // Convert.ToInt64 rounds the double to the nearest whole second, with halves going to
            // even: 15,000,000 ticks (1.5 s) gives 2, and 25,000,000 ticks (2.5 s) also gives 2.
            get { return Convert.ToInt64(TimeSpan.FromTicks(_ticks).TotalSeconds); }
        }

        /// <summary>
        /// Ticks in total
        /// </summary>
        public long Ticks
        {
            get { return _ticks; }
        }
        
        public TimeSpan TimeSpan
        {
            get { return TimeSpan.FromTicks(_ticks); }
        }

        [Pure]
        public LocalTicks Subtract(LocalTicks second)
        {
            // The difference of two points in time, itself a LocalTicks; it is negative when
            // second is later.
            return new LocalTicks(_ticks - second._ticks);
        }

        [Pure]
        public LocalTicks Add(TimeSpan delta)
        {
            return new LocalTicks(_ticks + delta.Ticks);
        }

        [Pure]
        public LocalTicks Subtract(TimeSpan delta)
        {
            return new LocalTicks(_ticks - delta.Ticks);
        }

        [Pure]
        public LocalTicks AddSeconds(int seconds)
        {
            return Add(TimeSpan.FromSeconds(seconds));
        }

        [Pure]
        public LocalTicks AddSeconds(long seconds)
        {
            return Add(TimeSpan.FromSeconds(seconds));
        }

        [Pure]
        public LocalTicks AddSeconds(ulong seconds)
        {
            // The ulong is converted to double for TimeSpan.FromSeconds, which throws
            // OverflowException when the value exceeds the TimeSpan range.
            return Add(TimeSpan.FromSeconds(seconds));
        }

        [Pure]
        public LocalTicks SubtractSeconds(int seconds)
        {
            return Subtract(TimeSpan.FromSeconds(seconds));
        }

        [Pure]
        public LocalTicks SubtractSeconds(long seconds)
        {
            return Subtract(TimeSpan.FromSeconds(seconds));
        }

        [Pure]
        public LocalTicks SubtractSeconds(ulong seconds)
        {
            return Subtract(TimeSpan.FromSeconds(seconds));
        }

        public static bool operator==(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks == ticks2.Ticks;
        }
        
        public static bool operator !=(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks != ticks2.Ticks;
        }
        
        public static bool operator <(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks < ticks2.Ticks;
        }
        
        public static bool operator >(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks > ticks2.Ticks;
        }
        
        public static bool operator <=(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks <= ticks2.Ticks;
        }
        
        public static bool operator >=(LocalTicks ticks1, LocalTicks ticks2)
        {
            return ticks1.Ticks >= ticks2.Ticks;
        }
    }
}
