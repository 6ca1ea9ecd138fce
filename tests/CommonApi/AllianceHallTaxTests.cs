/*
 * Checks the territory tax rule on a list of halls: GetCurrentTerritoryTax gets a location, the
 * gatherer's alliance and a resource, and should return the tax of the hall whose territory holds
 * the point, or null. Each row builds game data with one hall kind's territory and a hall ruled by
 * alliance 5 at 12%, then changes one input. Only the first two rows expect the tax: a foreign or
 * allianceless gatherer of a non-gold resource inside the square, at a hall in the Car or Ship
 * state.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResourceSystem;
using AllianceHallState = MelteLio.StrategyX.Common.AllianceHallState;
using Xunit;

namespace Tests.CommonApi
{
    public class AllianceHallTaxTests
    {
        [Theory]
        [InlineData(ResourceType.Food, 15, 15, 7, AllianceHallState.Car, 12)]
        [InlineData(ResourceType.Wood, 20, 10, 0, AllianceHallState.Ship, 12)]
        [InlineData(ResourceType.Gold, 15, 15, 7, AllianceHallState.Car, null)]
        [InlineData(ResourceType.Food, 15, 15, 5, AllianceHallState.Car, null)]
        [InlineData(ResourceType.Food, 15, 15, 7, AllianceHallState.AllianceHallStateDeconstructing, null)]
        [InlineData(ResourceType.Food, 21, 15, 7, AllianceHallState.Car, null)]
        [InlineData(ResourceType.Food, 15, 9, 7, AllianceHallState.Car, null)]
        public void TerritoryTaxIsPaidToAWorkingHallByOtherAlliancesForNonGoldResources(ResourceType rss, int x, int y, int gathererAlliance, AllianceHallState state, int? tax)
        {
            // Hall 1 rules the square (10,10)-(20,20), borders included, for alliance 5 at 12%.
            var gd = new TestGd();
            gd.Bundle.AHBonuses.Add(new AllianceHallKindDescriptor
            {
                Id = 1,
                TeritoryBoundaries = new KingdomLocationPair { FirstPoint = new KingdomLocation(10, 10), SecondPoint = new KingdomLocation(20, 20) }
            });
            var halls = new List<Hall> { new Hall { HallId = new AllianceHallId(1, 1), RullingAlliance = new AllianceId { KingdomId = 1, Id = 5 }, CurrentTax = 12, AllianceHallState = (int) state } };
            // A gatherer alliance of 0 means a gatherer without an alliance; the second row
            // expects such a gatherer on the (20,10) corner to pay as well.
            var gatherer = gathererAlliance == 0 ? null : new AllianceId { KingdomId = 1, Id = gathererAlliance };

            Assert.Equal(tax, halls.GetCurrentTerritoryTax(new KingdomLocation(x, y), gatherer, rss, gd.Build()));
        }

        /// <summary>
        /// An alliance hall as the tax rule reads it.
        /// </summary>
        private class Hall : IAllianceHallDataContainer
        {
            public AllianceId RullingAlliance { get; set; }
            public int CurrentTax { get; set; }
            public AllianceHallId HallId { get; set; }
            public int AllianceHallState { get; set; }
        }
    }
}
