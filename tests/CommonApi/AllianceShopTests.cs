/*
 * Checks that the alliance shop lists an enabled item that is open to the alliance shop, with its
 * loyalty and prestige point prices.
 */
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.CommonApi
{
    public class AllianceShopTests
    {
        [Fact]
        public void ListsEachItemWithItsLoyaltyAndPrestigePrices()
        {
            var gd = new TestGd();
            gd.Bundle.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = "Treasure", IsEnabled = true, EnabledAllianceShop = true, LoyaltyPoints = 10, PrestigePoints = 25 });
            var data = gd.Build();

            // Assert.Single fails unless the listing holds exactly one item, the one descriptor
            // added.
            var item = Assert.Single(new AllianceShop(data).GetAllianceShopItems(data).Items);

            Assert.Equal("Treasure", item.ItemId);
            Assert.Equal(10UL, item.LoyaltyPointsPrice);
            Assert.Equal(25UL, item.PrestigePointsPrice);
        }
    }
}
