using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace AgeOfPhoenix.Client.System.Core.Extensions
{
    /// <summary>
    /// The forms that read the game's timers and clock.
    /// </summary>
    public static partial class DataFormatEx
    {
        /// <summary>
        /// The time left on the timer; a timer that is not known shows as finished.
        /// </summary>
        public static string ToTimerStr(this TimerId timerId, bool withDays = false)
        {
            return SecondsLeft(timerId).ToTimerStr(withDays);
        }

        public static string ToTimeString(this TimerId timerId, bool longLocalization = false)
        {
            return SecondsLeft(timerId).ToTimeString(longLocalization);
        }

        /// <summary>
        /// The countdown to a moment given in the game's local ticks; empty once it has passed.
        /// </summary>
        public static string ToLocalTimeString(this long localTicks)
        {
            TimeSpan left = new LocalTicks(localTicks).Subtract(Game.TimeSource.Now).TimeSpan;
            return left > TimeSpan.Zero ? left.ToTimerStr(true) : string.Empty;
        }

        private static TimeSpan SecondsLeft(TimerId timerId)
        {
            TimerInfo timer = timerId == null ? null : Game.Timers.GetTimerInfo(timerId);
            return timer == null ? TimeSpan.Zero : TimeSpan.FromSeconds(timer.SecondsToFinish(Game.TimeSource.Now));
        }
    }
}
