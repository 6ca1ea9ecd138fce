/*
 * Game clock: the constructor stores the offset between UTC now and the start tick, and Now
 * removes that offset, so Now starts at the given value and then advances with real time.
 */
using System;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
    public class TimeSource
    {
        private readonly long _ticksDelta;

        public TimeSource(long startTicks)
        {
            var unixUtc = DateTime.UtcNow.Ticks;
            _ticksDelta = unixUtc - startTicks;
        }

        public TimeSource(LocalTicks localTicks) : this(localTicks.Ticks)
        {
        }

        public LocalTicks Now
        {
            get { return new LocalTicks(DateTime.UtcNow.Ticks - _ticksDelta); }
        }
    }
}
