/*
 * Drives the inventory store, the resource and booster shops, a card bought when an action needs
 * it, the free shield, the daily bonus and three kinds of chest through a JobClient whose setup
 * fills game data and the user's full state. Item builds a setup action that adds a shop
 * descriptor priced at 10 gold and a stack of that item, and tests either pass it as the whole
 * setup or call it inside a larger one. Each test calls the handlers a tap would, and most end by
 * reading back the request the client sent, by name, through client.Request, sometimes after
 * feeding a server notification through client.Server.Notify.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using AgeOfPhoenix.Client.System.Core;
using GameServer;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// In the "Engine" collection, so these tests run one after another with the other engine tests
    /// touching static Game state.
    /// </summary>
    [Collection("Engine")]
    public class ItemsTests
    {
        // A shop item in the game data, and as many of it at hand.
        private static Action<Server> Item(string id, string shop, ulong count)
        {
            // The returned action is applied later by JobClient, or called at once with the server
            // inside a bigger setup as BuyAndActivateACityBooster does.
            return server =>
            {
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = id, Shop = shop, IsEnabled = true, GoldPrice = 10 });
                JobClient.WithFullState(state => state.Inventory.Items.Add(new InventoryItem(id, count)))(server);
            };
        }

        [Fact]
        public void BrowseTheItemsByCategory()
        {
            using (var client = new JobClient(server =>
            {
                // The hero speed card's shop "8_1" is what the store lists at first; the troop
                // speed card's "8_3" is what only the boosts filter lists.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = ItemKind.HeroSpeedCard.ToString(), Shop = "8_1", IsEnabled = true });
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = ItemKind.TroopSpeedCard.ToString(), Shop = "8_3", IsEnabled = true });
            }))
            {
                client.Hud<BottomPanel>().OpenItems();
                var inventory = client.Tab<HeroStoreInventoryTab>();
                // Before any filter is set, the first shown widget is the hero speed card.
                Assert.Equal(ItemKind.HeroSpeedCard.ToString(), client.Shown<GenericItemWidget>(inventory).ShopItemId);
                // The boosts category's toggle
                inventory.Filter = (int) HeroStoreInventoryTab.CategoryKind.Boosts - 1;

                // The list is polled frame by frame until it holds exactly the troop speed card,
                // so the hero speed card must also have dropped out.
                client.RunUntil(() => inventory.GetComponentsInChildren<GenericItemWidget>().Select(w => w.ShopItemId)
                    .SequenceEqual(new[] { ItemKind.TroopSpeedCard.ToString() }), "the boosts listed");
            }
        }

        [Fact]
        public void UseAnItem()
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
                // One is held, so the widget's Apply uses the item instead of buying it.
                client.Shown<GenericItemWidget>(inventory).Apply();

                Assert.Equal(item, client.Request<InventoryItemId>("ApplyItem").Id);
            }
        }

        [Fact]
        public void BuyAnItem()
        {
            var item = ItemKind.HeroSpeedCard.ToString();
            // A count of 0 leaves the card listed but not held, so the widget's Buy is the action
            // tested.
            using (var client = new JobClient(Item(item, "8_1", 0)))
            {
                client.Hud<BottomPanel>().OpenItems();
                client.Shown<GenericItemWidget>(client.Tab<HeroStoreInventoryTab>()).Buy();

                Assert.Equal(item, client.Request<InventoryItemId>("BuyItem").Id);
            }
        }

        [Fact]
        public void UseAResourceItemFromTheResourceShop()
        {
            // The shop string is the resource shop kind's number and a semicolon, and one
            // "Food_1k" is held.
            using (var client = new JobClient(Item("Food_1k", (int) ShopKind.Resources + ";", 1)))
            {
                // ResourceItemWidget.OpenBuy (the food of the town's resource bar)
                Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(ResourceType.Food);
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                Assert.Equal("Food_1k", client.Request<InventoryItemId>("ApplyItem").Id);
            }
        }

        [Fact]
        public void BuyAndActivateACityBooster()
        {
            using (var client = new JobClient(server =>
            {
                // The booster is listed under "8_3;" and none is held, so the shop offers to buy
                // it.
                Item("Booster1", "8_3;", 0)(server);
                // The booster gives 25 percent food production speed for 3600 seconds.
                server.Answers.Gd.BoostItemsDescriptors.Add(new BoosterDescriptor { Id = "Booster1", Seconds = 3600,
                    Value = new SimpleBoostValue { Kind = BoostKind.FoodProductionSpeedPercent, Value = 25 } });
            }))
            {
                client.Hud<TownTopUIPanel>().OpenBoostersShop();
                var category = client.Shown<BoostersShopCategoriesItem>(client.Tab<BoostersShopCategoriesTab>());
                // The category must be opened before its item widgets exist to buy from.
                category.OpenCategory();
                client.Shown<GenericItemWidget>(category).Buy();

                // Buying from the boosters shop sends the combined BuyAndApplyItem request rather
                // than a plain BuyItem.
                Assert.Equal("Booster1", client.Request<InventoryItemId>("BuyAndApplyItem").Id);
            }
        }

        [Fact]
        public void BuyTheCardAnActionNeeds()
        {
            var card = ItemKind.CardDeleteBuilding.ToString();
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = card, Shop = "8_1", IsEnabled = true, GoldPrice = 10 });
                server.Answers.Gd.BuildingRequirements.Add(new BuildingDescriptor { BuildingType = BuildingType.Farm, MaxLevel = 1,
                    Levels = { new BuildingLevelDescriptor { Level = 1 } } });
                // A level-1 farm stands at cell 26, whose descriptor and level data are added just
                // above.
                JobClient.WithFullState(state => state.Buildings.Buildings.Add(new BuildingWithCell { CellId = new CityCellId(26),
                    Cell = new CityCell { Building = new BuildingWithLevel { BuildingType = BuildingType.Farm, Level = 1 } } }))(server);
            }))
            {
                // GeneralInfoTab.DestroyBuilding, then demolishing at once, with no card at hand
                Game.UI.OpenPopup(PopupId.DestroyBuildingPopup, new CityCellId(26));
                // With no demolition card held, demolishing at once opens the card purchase popup
                // instead of sending the demolition.
                client.Popup<DestroyBuildingContent>().DestryImmediate();
                client.Shown<GenericItemWidget>(client.Popup<BuyCardContent>()).Buy();

                // Both requests are read back: first the card bought, then the demolition of cell
                // 26 it allowed.
                Assert.Equal(card, client.Request<InventoryItemId>("BuyItem").Id);
                Assert.Equal(26, client.Request<CityCellId>("DestroyBuildingImmediately").Id);
            }
        }

        [Fact]
        public void ActivateTheFreeShield()
        {
            // No setup is needed; the free shield is offered with the default state.
            using (var client = new JobClient())
            {
                client.Hud<TownBottomUIPanel>().OnFreeShieldClick();
                client.Popup<FreeShieldPopupContent>().ApplyShield();

                // The result is unused; reading the request back is the check that the shield was
                // activated.
                client.Request<MelteLio.StrategyX.Common.Api.Void>("ActivateFreeShield");
            }
        }

        [Fact]
        public void CheckInForTheDailyBonus()
        {
            using (var client = new JobClient(server =>
            {
                // One bonus day whose loot container holds a single hero speed card.
                server.Answers.Gd.DailyBonuses.Add(new DailyBonusDescriptor { Id = "Day1", LootId = "Loot1", IconId = "" });
                server.Answers.Gd.LootContainers.Add(new LootContainerDescriptor { Id = "Loot1",
                    Slots = { new SlotItem { InventoryItemId = ItemKind.HeroSpeedCard.ToString(), Count = 1 } } });
                // The server reports day 1 with today's check-in open, which is what makes the
                // daily bonus tab appear at start.
                server.Answers.Set("GetDailyBonuses", new DailyBonusesData { CurrentDay = 1, CurrentWeek = 1, CanCheckInToday = true });
            }))
            {
                // ClientChestManager opens the daily bonus at the start while today's check-in is open.
                client.Tab<DailyBonusTab>().CheckInAndClaim();

                client.Request<MelteLio.StrategyX.Common.Api.Void>("CheckIn");
            }
        }

        [Fact]
        public void SpinOpenAndClaimTheGachaChest()
        {
            // One spin whose only entry is the rare rarity with probability 1.
            using (var client = new JobClient(server => server.Answers.Gd.ChestSpinChars.Add(new ChestSpinChars { SpinNumber = 1,
                ProbabilityList = { new ChestSpinProbability { RarityLevel = (int) ItemRarityKind.Rare, Probability = 1 } } })))
            {
                client.Hud<TownTopUIPanel>().OpenDailyChest();
                var tab = client.Tab<GachaChestTab>();
                // The tab shows its chest two frames after it opens; the user taps after that.
                client.Step(2);
                tab.OnFreeButtonClick();
                // The free button's tap must send OpenGachaChest before the server's answer is
                // pushed below.
                client.Request<MelteLio.StrategyX.Common.Api.Void>("OpenGachaChest");
                // The server's answer to the spin: the loot won, 3 hero speed cards and 5 troop speed cards.
                var loot = new LootBag();
                loot.Items.Add(new InventoryItem(ItemKind.HeroSpeedCard.ToString(), 3));
                loot.Items.Add(new InventoryItem(ItemKind.TroopSpeedCard.ToString(), 5));
                client.Server.Notify("GachaChestAvailableToClaim",
                    new GachaChestAvailableLootState { AcquiredLoot = loot, AcquiredRarity = (int) ItemRarityKind.Rare });
                // The counts the reward slots show
                Func<string[]> rewards = () => tab.GetComponentsInChildren<GenericItemWidget>()
                    .Select(w => (string) JobClient.Bound(w, "HaveCount")).ToArray();
                // The slots fill after the notification is handled, so the test waits until they
                // show 3 and 5.
                client.RunUntil(() => rewards().SequenceEqual(new[] { "3", "5" }), "the loot's slots");
                tab.OnOpenButtonClick();
                // Opening then claiming sends ClaimGachaChest; the counts are checked again after
                // it to make sure the slots keep the loot.
                tab.OnClaimButtonClick();

                client.Request<MelteLio.StrategyX.Common.Api.Void>("ClaimGachaChest");
                Assert.Equal(new[] { "3", "5" }, rewards());
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void OpenTheMaintenanceChest()
        {
            // The maintenance prize ends an hour from now, stored as UTC ticks, so the chest is
            // open when the test runs.
            using (var client = new JobClient(JobClient.WithFullState(state => state.MaintenancePrizeUtcEnd = DateTime.UtcNow.AddHours(1).Ticks)))
            {
                client.Hud<TownTopUIPanel>().OpenMaintenanceChest();
                // Closing the chest's popup is what sends OpenMaintenancePrizeChest.
                client.Popup<MaintenanceChestContent>().ClosePopup();

                client.Request<MelteLio.StrategyX.Common.Api.Void>("OpenMaintenancePrizeChest");
            }
        }

        [Fact]
        public void ClaimACustomPrizeChest()
        {
            using (var client = new JobClient())
            {
                var chest = Answers.Plain<CustomPrizeChest>();
                // Only FirstPart is set, to 7, so the claim request can be matched by that one
                // field.
                chest.Uid = new ProtoGuid { FirstPart = 7 };
                chest.Contents.Items.Add(new InventoryItem(ItemKind.HeroSpeedCard.ToString(), 1));
                // The notification carries the chest as its new state, and the client shows the
                // prize popup for it.
                client.Server.Notify("CustomPrizeChestStateChanged", new CustomPrizeChestStateChangedNotification { Id = chest.Uid, NewState = chest });
                client.Popup<CustomPrizeContent>().ClosePopup();

                // Closing the popup claims the chest; the request must carry its id with FirstPart
                // 7.
                Assert.Equal(7, client.Request<ProtoGuid>("ClaimCustomPrizeChest").FirstPart);
            }
        }
    }
}
