/*
 * Turns a march timer and its speed boosts into progress from 0 to 1. Set must run before
 * Progress, since it stores the time source and works out the segment after the last boost.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;

namespace Map.Providers
{
    public class MarchProgressProvider : IMarchProgressProvider
    {
        private TimeSource _timeSource;
        private double _lastBoostProgress;
        private double _remainTimeAfterBoost;
        private long _lastBoostTime;
        private double _speed;

        public MarchProgressProvider()
        {
        }

        /// <summary>
        /// Speed is the progress gained over the second after Set, clamped to 0..1, and it is not
        /// recomputed later.
        /// </summary>
        public void Set(MarchVisualData data, TimeSource timeSource)
        {
            _timeSource = timeSource;
            CalcBoosts(data.TimerInfo, data.AppliedBoosts);
            var progress = GetProgress(timeSource.Now.Ticks);
            var progressNext = GetProgress(timeSource.Now.AddSeconds(1).Ticks);
            var delta = progressNext - progress;
            _speed = Clamp01(delta);
        }

        public double Progress => Clamp01(GetProgress(_timeSource.Now.Ticks));

        public double Speed => _speed;

        private double Clamp01(double ratio)
        {
            if (ratio < 0)
                return 0d;
            if (ratio > 1)
                return 1d;
            return ratio;
        }

        /// <summary>
        /// Straight-line progress from the last boost point. With no boosts, a start of 0 and a
        /// finish of 100, tick 50 gives 0.5.
        /// </summary>
        private double GetProgress(long currentTime)
        {
            return _lastBoostProgress + (1 - _lastBoostProgress) * ((currentTime - _lastBoostTime) / _remainTimeAfterBoost);
        }

        /// <summary>
        /// Boosts are applied in list order, and boosts before the start are skipped. Example with
        /// start 0 and finish 100: a 50% boost at tick 40 fixes progress at 0.4 and leaves 60
        /// ticks, cut to 30. Tick 55 then gives 0.4 + 0.6 × 15/30 = 0.7.
        /// </summary>
        private void CalcBoosts(ITimerInfo timer, System.Collections.Generic.List<MarchBoostRecord> boosters)
        {
            _lastBoostProgress = 0;
            _remainTimeAfterBoost = timer.FinishTime - timer.StartTime;
            _lastBoostTime = timer.StartTime;
            foreach (var booster in boosters)
            {
                if (booster.OccuredAt < timer.StartTime)
                    continue;

                _lastBoostProgress = GetProgress(booster.OccuredAt);
                _remainTimeAfterBoost -= booster.OccuredAt - _lastBoostTime;
                _lastBoostTime = booster.OccuredAt;
                _remainTimeAfterBoost -= _remainTimeAfterBoost * booster.SpeedUpPercent / 100;
            }
        }
    }
}
