using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class H_ItemsTests
    {
        [Fact]
        public void H2_UseAnItem()
        {
            var item = ItemKind.HeroSpeedCard.ToString();
            using (var client = new JobClient(server =>
            {
                // A treasure (shop "8_1") the player holds one of.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = item, Shop = "8_1", IsEnabled = true, GoldPrice = 10 });
                JobClient.WithFullState(state => state.Inventory.Items.Add(new InventoryItem(item, 1)))(server);
            }))
            {
                // BottomPanel.OpenItems
                var inventory = client.Open<HeroStoreInventoryTab>(WindowId.ItemsStore);
                client.Shown<GenericItemWidget>(inventory).Apply();

                Assert.Equal(item, client.Request<InventoryItemId>("ApplyItem").Id);
            }
        }
    }
}
