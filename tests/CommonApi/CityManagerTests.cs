/*
 * Tests the city manager's cell rules on TestCity, whose cells are set directly. The game data has
 * a two-level Farm outside the citadel, an Academy inside it and two unique-slot buildings. The
 * tests cover the build-site checks, how cell states decide which buildings count for levels,
 * counts and storage capacity, when the build queue is busy and when cancelling is allowed, and
 * which free cell is suggested. ErrorMessageId.Empty is the result that means no error.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using Xunit;

namespace Tests.CommonApi
{
    public class CityManagerTests
    {
        /// <summary>
        /// Only Farm has level descriptors; its capacities of 100 and 200 per level feed the
        /// capacity check.
        /// </summary>
        private readonly GameDataStorage _gd = new TestGd()
            .Building(BuildingType.Farm, BuildingSlotKind.OusideCitadel,
                new BuildingLevelDescriptor { Level = 1, ResourceCapacity = 100 }, new BuildingLevelDescriptor { Level = 2, ResourceCapacity = 200 })
            .Building(BuildingType.Academy, BuildingSlotKind.InsideCitadel)
            .Building(BuildingType.Market, BuildingSlotKind.UniqueSlot)
            .Building(BuildingType.Garrison, BuildingSlotKind.UniqueSlot)
            .Build();

        [Theory]
        [InlineData(52, BuildingType.Farm, ErrorMessageId.InvalidCellId)]
        [InlineData(-1, BuildingType.Farm, ErrorMessageId.InvalidCellId)]
        [InlineData(30, BuildingType.EmptyBuilding, ErrorMessageId.InvalidRequest)]
        [InlineData(25, BuildingType.Academy, ErrorMessageId.Empty)]
        [InlineData(26, BuildingType.Academy, ErrorMessageId.InvalidCellId)]
        [InlineData(26, BuildingType.Farm, ErrorMessageId.Empty)]
        [InlineData(25, BuildingType.Farm, ErrorMessageId.InvalidCellId)]
        [InlineData(40, BuildingType.Farm, ErrorMessageId.CannotBuildHere)]
        [InlineData(8, BuildingType.Academy, ErrorMessageId.CannotBuildHere)]
        [InlineData(8, BuildingType.Market, ErrorMessageId.Empty)]
        [InlineData(13, BuildingType.Market, ErrorMessageId.CannotBuildHere)]
        [InlineData(9, BuildingType.Garrison, ErrorMessageId.CannotBuildHere)]
        public void CanBuildThereChecksRangeSlotKindOccupancyPresetsAndUniqueness(int cell, BuildingType building, ErrorMessageId expected)
        {
            // Cell 40 is taken; a Garrison (unique) already stands off its preset cell 9; cell 8 is the Market preset.
            var city = new TestCity().Put(40, BuildingType.Farm, 1).Put(20, BuildingType.Garrison, 1);

            // The rows show that cell 25 takes inside-citadel buildings and cell 26 outside ones,
            // that -1 and 52 are out of range, that EmptyBuilding is refused as a request, and
            // that the Market is refused on cell 13.
            Assert.Equal(expected, city.CanBuildThere(_gd, new CityCellId(cell), building));
        }

        [Fact]
        public void BuildingsByTypeCountOnlyNormalAndUpgradingCells()
        {
            var city = new TestCity()
                .Put(26, BuildingType.Farm, 1)
                .Put(27, BuildingType.Farm, 5, BuildingCellState.Deconstructing)
                .Put(28, BuildingType.Farm, 2, BuildingCellState.Upgrading)
                .Put(29, BuildingType.Farm, 2)
                .Put(30, BuildingType.Farm, 0, BuildingCellState.Upgrading);

            // The level 5 Farm on cell 27 is deconstructing and is ignored, so the effective level
            // is 2. Of the two level 2 cells, 28 has the lower id and is the one reported.
            Assert.Equal(2, city.GetEffectiveLevelOfBuilding(BuildingType.Farm));
            Assert.Equal(0, city.GetEffectiveLevelOfBuilding(BuildingType.Sawmill));
            Assert.Equal(28, city.GetCellIdOfMaxLevelBuilding(BuildingType.Farm).Id);
            Assert.Null(city.GetCellIdOfMaxLevelBuilding(BuildingType.Sawmill));
            // The constructed buildings are on cells 26, 28 and 29: the level 0 upgrading cell 30
            // and the deconstructing cell 27 are left out, while the all-state list counts 4.
            Assert.Equal(3, city.GetConstructedBuildingsByType(BuildingType.Farm).Count);
            Assert.Equal(4, city.GetAllStateBuildingsByType(BuildingType.Farm).Count);
            Assert.True(city.BuildingOfLevelConstructed(BuildingWithLevel.Create(BuildingType.Farm, 2)));
            Assert.False(city.BuildingOfLevelConstructed(BuildingWithLevel.Create(BuildingType.Farm, 3)));
            // Capacity sums the level descriptors of the counted cells: 100 for level 1 on cell
            // 26, plus 200 each on cells 28 and 29, gives 500.
            Assert.Equal(500ul, city.GetCapacitiesOfCities(_gd)[BuildingType.Farm]);
        }

        [Theory]
        [InlineData(BuildingCellState.Normal, true)]
        [InlineData(BuildingCellState.Upgrading, false)]
        [InlineData(BuildingCellState.Deconstructing, false)]
        public void BuildQueueIsBusyWhileACellUpgradesOrDeconstructs(BuildingCellState state, bool empty)
        {
            var city = new TestCity().Put(26, BuildingType.Farm, 1, state);

            Assert.Equal(empty, city.CheckQueueIsEmpty());
            // Only an upgrading cell can be cancelled; a normal or deconstructing one gives
            // CannotCancel.
            Assert.Equal(state == BuildingCellState.Upgrading ? ErrorMessageId.Empty : ErrorMessageId.CannotCancel, city.CanCancel(_gd, new CityCellId(26)));
        }

        [Fact]
        public void SuggestedCellIsTheFirstFreeCellOfTheBuildingsSlotKind()
        {
            var city = new TestCity().Put(26, BuildingType.Farm, 1);

            // Cell 26 holds a Farm, so the next outside cell, 27, is returned; the Academy gets
            // cell 0.
            Assert.Equal(27, city.SuggestCellforBuilding(_gd, BuildingType.Farm).Id);
            Assert.Equal(0, city.SuggestCellforBuilding(_gd, BuildingType.Academy).Id);
        }
    }
}
