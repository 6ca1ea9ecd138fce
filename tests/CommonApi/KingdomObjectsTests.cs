/*
 * Tests the compact forms of kingdom map data. Cells are compressed into a row, and the result is
 * serialized and read back. Each alliance must appear once in the result's alliance list, with
 * cells referring to it by index, so the decompressor can restore alliance ids and attach the
 * names the server fills in. Satellite and ruins data go through Compress and Decompress, keeping
 * some fields and losing others, and locations are clipped to the kingdom's bounds.
 */
using System.Linq;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.KingdomObjectsEx;
using Xunit;

namespace Tests.CommonApi
{
    public class KingdomObjectsTests
    {
        private static readonly AllianceId A = new AllianceId { KingdomId = 1, Id = 10 };
        private static readonly AllianceId B = new AllianceId { KingdomId = 1, Id = 20 };

        [Fact]
        public void CellsRoundTripWithEachAllianceSentOnceByIndex()
        {
            var cells = new[]
            {
                new KingdomCellObject { ObjectType = KingdomObjectType.City, CityName = "Ur", CityAllianceId = A },
                // A march over a monster: its stale city alliance is not sent.
                new KingdomCellObject { ObjectType = KingdomObjectType.Monster, MonsterKindId = 3, CityAllianceId = A, MarchId = MarchId.GetNewUserMarchId(new UserId { Id = 4 }), MarchAllianceId = B },
                new KingdomCellObject { ObjectType = KingdomObjectType.City, CityName = "Kish", CityAllianceId = new AllianceId { KingdomId = 1, Id = 10 } },
                new KingdomCellObject { ObjectType = KingdomObjectType.AllianceHall, AllianceHallId = new AllianceHallId(1, 2), AllianceHallConqueror = B },
                new KingdomCellObject { ObjectType = (int) KingdomCellObjectType.ResourceGenerator, GeneratorKind = 2, ObjectLevel = 3 },
                KingdomCellObject.CreateEmptyCell()
            };
            // One compressor gathers alliances across all cells, so Kish's alliance, equal in
            // value to A, reuses A's index and the list ends up [A, B].
            var compressor = new KingdomObjectCompressor();
            var row = new CompressedKingdomObjectsRow();
            row.Cells.AddRange(cells.Select(cell => compressor.Compress(cell, null, false, false)));
            compressor.Rows.Add(row);
            // The server names each indexed alliance before it sends the response.
            compressor.Result.AllianceInfos[0] = new AllianceInfoCropped { AllianceId = A, AllianceName = "A" };
            compressor.Result.AllianceInfos[1] = new AllianceInfoCropped { AllianceId = B, AllianceName = "B" };

            // DeepClone runs the result through OurSerializer, so the decompressor reads only what
            // serialization keeps.
            var received = OurSerializer.DeepClone(compressor.Result);
            var decompressor = new KingdomObjectDecompressor(received);
            var read = received.Rows[0].Cells.Select(decompressor.Decompress).ToList();

            Assert.Equal(new[] { A, B }, received.AllianceIds);
            // The monster cell loses its city alliance but keeps the march's B, and the hall keeps
            // its conqueror. Each cell's context info names the alliance it carries, and the
            // generator has none.
            Assert.Equal(new[] { A, null, A, null, null }, read.Take(5).Select(c => c.CityAllianceId));
            Assert.Equal(new[] { null, B, null, null, null }, read.Take(5).Select(c => c.MarchAllianceId));
            Assert.Equal(new[] { null, null, null, B, null }, read.Take(5).Select(c => c.AllianceHallConqueror));
            Assert.Equal(new[] { "A", "B", "A", "B", null }, read.Take(5).Select(c => c.ContextAllianceInfoCropped?.AllianceName));
            // Fields without an alliance, such as the generator kind, pass through, and the empty
            // cell decompresses to null.
            Assert.Equal(2, read[4].GeneratorKind);
            Assert.Null(read[5]);
        }

        [Fact]
        public void SatelliteAndRuinsKeepTheirCompactFieldsOnly()
        {
            var satellite = new SatelliteData
            {
                SatelliteId = 9, Owner = new UserId { Id = 4 }, OwnerAllianceId = A, NextSatelliteEvent = 100,
                SiegeData = new SatelliteSiegeData { StartedAt = 50, BesiegerAllianceId = B }
            };
            var ruins = new PassiveRuinsData { PassiveRuinState = 2, LastArmyRefresh = 10, DeclineStartedAt = 20, NonPlayerCityRuins = true, LastArmyState = new ArmyState() };

            // The NotSame check requires the compact form to hold its own siege data object rather
            // than the original.
            var compact = satellite.Compress();
            var back = compact.Decompress();
            var ruinsBack = ruins.Compress().Decompress();

            Assert.NotSame(satellite.SiegeData, compact.SiegeData);
            Assert.Equal(A, compact.OwnerAllianceId);
            Assert.Equal(9, back.SatelliteId);
            Assert.Equal(satellite.Owner, back.Owner);
            Assert.Equal(50, back.SiegeData.StartedAt);
            Assert.Equal(B, back.SiegeData.BesiegerAllianceId);
            // Documented losses: the event and its time do not come back.
            Assert.Equal(A, back.OwnerAllianceId);
            Assert.Equal(0, back.NextSatelliteEvent);
            // Ruins keep state, last army refresh and decline start, but lose the non-player-city
            // flag and the last army state.
            Assert.Equal(new[] { 2L, 10L, 20L }, new[] { ruinsBack.PassiveRuinState, ruinsBack.LastArmyRefresh, ruinsBack.DeclineStartedAt });
            Assert.False(ruinsBack.NonPlayerCityRuins);
            Assert.Null(ruinsBack.LastArmyState);
            // A null input gives null in both directions.
            Assert.Null(((SatelliteData) null).Compress());
            Assert.Null(((CompressedRuinsData) null).Decompress());
        }

        [Theory]
        [InlineData(-5, 2000, 0, 1023)]
        [InlineData(600, 10, 511, 10)]
        [InlineData(511, 0, 511, 0)]
        public void LocationsAreClippedToTheKingdom(int x, int y, int clippedX, int clippedY)
        {
            // The rows show x held to 0–511 and y to 0–1023: -5 becomes 0, 2000 becomes 1023 and
            // 600 becomes 511.
            var clipped = new KingdomLocation(x, y).ClipLocation();

            Assert.Equal(new KingdomLocation(clippedX, clippedY), clipped);
        }
    }
}
