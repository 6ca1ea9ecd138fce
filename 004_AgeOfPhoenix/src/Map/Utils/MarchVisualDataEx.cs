/*
 * Computes how far a march has travelled, as a 0..1 fraction, when speed boosts shorten the
 * remaining time part-way. Progress is linear between boosts. At each boost the progress reached
 * so far is frozen, and the time still left is cut by the boost percentage. The public overload
 * resets three static fields and walks the boosts in order. The private overload then reads those
 * fields to interpolate from the last boost. Example: start 0, finish 100, a 50% boost at 50 gives
 * progress 0.5 and 25 time units left, so at 60 the progress is 0.5+0.5*10/25=0.7.
 */
using MelteLio.StrategyX.Common.Api;

namespace Map.Utils
{
    public static class MarchVisualDataEx
    {
        /// <summary>
        /// Working state shared by both GetProgress overloads; the public one must set it before
        /// the private one is called.
        /// </summary>
        private static double _lastBoostProgress;
        private static double _remainTimeAfterBoost;
        private static long _lastBoostTime;

        public static double GetProgress(this MarchVisualData data, long currentTime)
        {
            var timeInfo = data.TimerInfo;
            var appliedBoosts = data.AppliedBoosts;

            _lastBoostProgress = 0d;
            _remainTimeAfterBoost = timeInfo.FinishTime - timeInfo.StartTime;
            _lastBoostTime = timeInfo.StartTime;

            foreach (var boost in appliedBoosts)
            {
                // Boosts older than the march start are ignored.
                if (boost.OccuredAt < timeInfo.StartTime)
                {
                    continue;
                }

                // Progress at the boost moment, computed with the state left by the previous
                // boost.
                _lastBoostProgress = GetProgress(boost.OccuredAt);
                _remainTimeAfterBoost -= boost.OccuredAt - _lastBoostTime;
                _lastBoostTime = boost.OccuredAt;
                // The boost shortens only the time still remaining, not the time already spent.
                _remainTimeAfterBoost -= _remainTimeAfterBoost * boost.SpeedUpPercent / 100d;
            }
            
            var progress = GetProgress(currentTime);

            return Clamp01(progress);
        }
        
        private static double Clamp01(double ratio)
        {
            if (ratio < 0d)
            {
                return 0d;
            }
            if (ratio > 1d)
            {
                return 1d;
            }
            return ratio;
        }

        private static double GetProgress(long currentTime)
        {
            // Interpolates the unfinished fraction (1 - last progress) over the shortened
            // remaining time.
            return _lastBoostProgress + (1d - _lastBoostProgress) * ((currentTime - _lastBoostTime) / _remainTimeAfterBoost);
        }
    }
}
