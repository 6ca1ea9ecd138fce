/*
 * Checks the map's coordinate conversions on a 512 by 1024 kingdom: cell centres to world points
 * and back, camera views clipped to the kingdom's bounds, and the detailed cells used for rays.
 * Each test builds its own converter, so no state is shared between them.
 */
using Map;
using Map.Converters;
using Map.Utils;
using Map.View;
using UnityEngine;
using Xunit;

namespace Tests.Map
{
    public class MapCoordinateTests
    {
        /// <summary>
        /// 512 cells wide and 1024 high, so the last cell is (511, 1023).
        /// </summary>
        private static readonly MapSize KingdomSize = new MapSize(512, 1024);

        /// <summary>
        /// The cases cover the origin, one step along x, an inner cell and the far corner, so a
        /// round trip that fails only at an edge still shows.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 0)]
        [InlineData(7, 13)]
        [InlineData(511, 1023)]
        public void CellCentreConvertsToWorldAndBackToTheSameCell(int x, int y)
        {
            var converter = new MapConverter(2.0f);

            var world = converter.MapToWorld(new MapPoint(x, y)).ToVector3();

            Assert.Equal(new MapPoint(x, y), converter.WorldToMap(world));
        }

        [Fact]
        public void VisibleAreaIsClippedAtTheKingdomEdges()
        {
            var converter = new MapConverter(2.0f);

            // A camera view hanging over the top-left corner of the kingdom.
            var topLeft = converter.WorldToMap(View(-10f, 10f, 30f, 40f)).Offset(0, 0, 0, 1).Expand(1, KingdomSize);
            // The view starts left of and above the kingdom's corner, so clipping must bring X and
            // Y to 0 rather than to a negative cell.
            Assert.Equal(0, topLeft.X);
            Assert.Equal(0, topLeft.Y);
            Assert.True(topLeft.Width > 0 && topLeft.Height > 0);

            // And one hanging over the bottom-right corner.
            var bottomRight = converter.WorldToMap(View(490f, -2030f, 40f, 40f)).Offset(0, 0, 0, 1).Expand(1, KingdomSize);
            // Right and Bottom equal the size itself, one past the last cell, as the two Contains
            // checks below confirm: (511, 1023) is inside and (512, 1023) is not.
            Assert.Equal(KingdomSize.Width, bottomRight.Right);
            Assert.Equal(KingdomSize.Height, bottomRight.Bottom);
            Assert.True(bottomRight.Contains(new MapPoint(511, 1023)));
            Assert.False(bottomRight.Contains(new MapPoint(512, 1023)));
        }

        [Fact]
        public void DetailedRayCellsLieInsideTheMapItemTheyBelongTo()
        {
            var converter = new MapRayConverter();
            var item = new Point(2, 3);

            // The first detailed cell of an item starts at the item's corner.
            Assert.Equal(converter.ToWorld(item), converter.ToWorldFromDetalizedPoint(new Point(20, 30)));
            // Moving 55 along +x and 55 along -z lands inside item (2, 3), so both the direct
            // conversion and the round trip through a detailed point must give back the item.
            var inside = converter.ToWorld(item) + new Vector3(55f, 0f, -55f);
            Assert.Equal(item, converter.ToMap(inside));
            Assert.Equal(item, converter.FromDetalizedPoint(converter.ToDetalizedPoint(inside)));
        }

        /// <summary>
        /// A flat camera view with its top-left corner at (x, z), width along +x, height along -z.
        /// </summary>
        private static WorldViewport View(float x, float z, float width, float height)
        {
            return new WorldViewport
            {
                TopLeft = new Vector3(x, 0, z),
                TopRight = new Vector3(x + width, 0, z),
                BottomLeft = new Vector3(x, 0, z - height),
                BottomRight = new Vector3(x + width, 0, z - height)
            };
        }
    }
}
