/*
 * Checks TimerInfo arithmetic on times counted in whole seconds from LocalTicks.Zero. Boost
 * seconds bring the finish forward and count as elapsed progress, and a timer whose start equals
 * its finish reads as complete.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using Xunit;

namespace Tests.CommonApi
{
    public class TimerInfoTests
    {
        private static LocalTicks At(int seconds)
        {
            return LocalTicks.Zero.AddSeconds(seconds);
        }

        [Fact]
        public void BoostSecondsBringTheFinishForwardAndCountAsProgress()
        {
            // A 100 s timer started at 0 with 30 s of boosts finishes at 70 s.
            var timer = new TimerInfo("t", At(0), At(100), default(TimerKind)) { BoostSeconds = 30 };

            // The finish is 100 minus 30, so 20 s remain at 50 and none at 80, past the end.
            Assert.Equal(20ul, timer.SecondsToFinish(At(50)));
            Assert.Equal(0ul, timer.SecondsToFinish(At(80)));
            Assert.Equal(100, timer.OverallTime());
            Assert.Equal(70, timer.OverallTimeExcludingBoostSeconds());
            // At 45 s, 45 elapsed plus 30 boost seconds over the full 100 give 75 percent.
            var clock = new TimeSource(At(45));
            Assert.Equal(75L, timer.PercentsCompleted(clock));
            Assert.Equal(0.75, timer.Progress(clock), 6);

            // Ten more boost seconds move the finish to 60, leaving 10 s at 50.
            timer.ApplyBoost(10);
            Assert.Equal(10ul, timer.SecondsToFinish(At(50)));
        }

        [Fact]
        public void AZeroLengthTimerCountsAsCompleted()
        {
            var timer = new TimerInfo("t", At(100), At(100), default(TimerKind));
            var clock = new TimeSource(At(100));

            Assert.Equal(100L, timer.PercentsCompleted(clock));
            Assert.Equal(1.0, timer.Progress(clock), 6);
        }
    }
}
