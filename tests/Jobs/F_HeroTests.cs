using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class F_HeroTests
    {
        [Fact]
        public void F2_RenameTheHero()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangeHeroName.ToString(), 1)))))
            {
                // TownTopUIPanel.OnHeroButtonClick
                client.Open<Hero_DollTab>(WindowId.HeroHouseWide, 1).ChangeName();
                var popup = client.Popup<HeroChangeNameContent>();
                popup.NameInput = "Aldric";
                // The rename card's Apply button
                client.Shown<GenericItemWidget>(popup).Apply();

                Assert.Equal("Aldric", client.Request<ChangeNameRequest>("ChangeHeroName").Name);
                client.RunUntil(() => !popup.gameObject.activeSelf, "the popup closed");
            }
        }
    }
}
