/*
 * Tests how a march between two cells is drawn and timed. The world path is pulled in from both
 * cell centres, and the march's progress and speed follow its shared timer and the speed-ups
 * applied during it.
 */
using System;
using Map.Converters;
using Map.Providers;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    public class MarchPathTests
    {
        [Fact]
        public void MarchPathStartsAndEndsClearOfTheCellCentres()
        {
            var converter = new MapConverter(2.0f);
            var from = new MapPoint(10, 10);
            var to = new MapPoint(20, 10);

            var path = converter.MapToWorldPath(from, to);

            Vector3 fromCentre = converter.MapToWorld(from);
            Vector3 toCentre = converter.MapToWorld(to);
            var direction = (toCentre - fromCentre).normalized;
            // Both ends sit 0.6 world units in from their centres along the line between them, so
            // the path neither starts nor ends on a centre.
            AssertNear(fromCentre + direction * 0.6f, path.From);
            AssertNear(toCentre - direction * 0.6f, path.To);
        }

        [Fact]
        public void ProgressFollowsTheTimerAndSpeedUpsAfterTheStart()
        {
            var time = new TimeSource(DateTime.UtcNow.Ticks);
            var now = time.Now;
            // The march started 100 s ago and ends in 100 s, so without speed-ups it is half done.
            var timer = new SharedTimerInfo(now.AddSeconds(-100), now.AddSeconds(100), 0);
            var march = new MarchVisualData(new KingdomLocation(10, 10), new KingdomLocation(20, 10), null, timer, (int) MarchKind.ArmyMarch);
            // A speed-up recorded before the march started does not count; one at half way halves
            // the time left.
            march.AppliedBoosts.Add(new MarchBoostRecord { OccuredAt = now.AddSeconds(-150).Ticks, SpeedUpPercent = 90 });
            march.AppliedBoosts.Add(new MarchBoostRecord { OccuredAt = now.Ticks, SpeedUpPercent = 50 });

            IMarchProgressProvider progress = new MarchProgressProvider();
            progress.Set(march, time);

            // Progress is 0.5. The 50% boost at now halves the 100 s left to 50 s, so the
            // remaining 0.5 goes at 0.5 / 50 = 0.01 a second, the expected speed.
            Assert.InRange(progress.Progress, 0.499, 0.51);
            Assert.InRange(progress.Speed, 0.0099, 0.0101);
        }

        private static void AssertNear(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
        }
    }
}
