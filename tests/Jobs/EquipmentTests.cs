/*
 * Drives the forge, equipment and workshop screens through a JobClient whose constructor takes an
 * Action<Server> that fills the server's game data and the user's full state before the client
 * runs. The helpers build that data in layers: Piece adds a tier-1 weapon and its one-material
 * recipe, Sword builds on Piece with unlock boosts, two grades of the material and an owned copy
 * with uid 1, and Gems adds a gem descriptor with a stack of it. With lets one setup lambda change
 * both the server and the full state. Each test then calls the handlers a tap would call and
 * asserts on the request read back through client.Request, on a bound display value, or on which
 * tab or popup is current.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, which matters because the
    /// tests reach static Game.UI and Game.State directly.
    /// </summary>
    [Collection("Engine")]
    public class EquipmentTests
    {
        // A "before" changing the game data and the full state together.
        private static Action<Server> With(Action<Server, UserFullState> change)
        {
            // WithFullState hands only the state to its callback, so the outer lambda captures the
            // server, builds the state action and applies it at once to that same server.
            return server => JobClient.WithFullState(state => change(server, state))(server);
        }

        private static void Boost(UserFullState state, BoostKind kind, ulong value)
        {
            // The value rides on the wrapper, while the provider part starts as Answers.Plain's
            // instance and only gets its kind set on the next line.
            var boost = new BoostValueWithProvider(Answers.Plain<BoostWithProvider>(), value);
            boost.BoostWithProvider.BoostKind = kind;
            state.Boosts.Boosts.Add(boost);
        }

        // A weapon of tier 1 (its simple grade "<id>_1"), craftable from one material, with its recipe.
        private static void Piece(Server server, string id, string set = "")
        {
            // Only the fields set below are filled in; everything else keeps what Answers.Plain
            // gives, which Sword and ViewEquipmentSets rely on.
            var piece = Answers.Plain<EquipmentDescriptor>();
            piece.CroppedId = id;
            piece.EquipmentSlot = EquipmentSlot.WeaponRightArmSlot;
            piece.Tier = 1;
            piece.CanCraft = true;
            // The default empty set id leaves the piece outside any set; ViewEquipmentSets passes
            // "Set1" for the two pieces its set lists.
            piece.CroppedSetId = set;
            // The single level's id is the cropped id plus "_1", so "Equipment1" yields
            // "Equipment1_1", the id the player's sword refers to in Sword.
            piece.Levels.Add(new EquipmentLevelDescriptor { EquipmentId = id + "_1" });
            server.Answers.Gd.EquipmentDescriptors.Add(piece);
            var recipe = Answers.Plain<CraftRecipeDescriptor>();
            recipe.EquipmentDescriptorCroppedId = id;
            // The recipe names the material without a grade; the graded stacks "Material1_1" and
            // "Material1_2" that Sword puts at hand are its two candidates.
            recipe.CroppedIngredientIds.Add("Material1");
            server.Answers.Gd.CraftRecipeDescriptors.Add(recipe);
        }

        // The sword "Equipment1" (tier 1 of equipment and sets unlocked, two grades of its material at hand); the player
        // owns one (uid 1, simple grade) with the gem, if given, in its first socket.
        internal static void Sword(Server server, UserFullState state, string gem = null)
        {
            Piece(server, "Equipment1");
            // Both unlocks are 1, matching the tier Piece gives every weapon and the tier
            // ViewEquipmentSets gives its set.
            Boost(state, BoostKind.ItemTierUnlock, 1);
            Boost(state, BoostKind.SetTierUnlock, 1);
            state.Inventory.Items.Add(new InventoryItem("Material1_1", 1));
            state.Inventory.Items.Add(new InventoryItem("Material1_2", 1));
            var sword = Answers.Plain<EquipmentItem>();
            // Uid 1 is the value the tests later open the item info by and expect back in
            // EquipItem, DismantleItem, EmbedGem, ExtractGem and DestroyGem requests.
            sword.UID.Uid = 1;
            sword.EquipmentDescriptorWithLevelCroppedId = "Equipment1_1";
            if (gem != null)
            {
                // Sockets are numbered from 0 here and in the requests, while the UI calls address
                // the same socket as 1: RemoveGem(1) and OpenInsertWindow(1) both expect GemSlot 0
                // back.
                sword.InsertedGems.Add(new GemSlot { SlotNumber = 0, GemId = new GemId { Id = gem } });
            }
            state.EquipmentInventory.EquipmentItem.Add(sword);
        }

        // The gem "Gem1_1" (simple grade) in the game data, and as many of it at hand.
        private static void Gems(Server server, UserFullState state, ulong count)
        {
            var gem = Answers.Plain<GemDescriptor>();
            gem.CroppedId = "Gem1";
            gem.Levels.Add(Answers.Plain<GemLevelDescriptor>());
            gem.Levels[0].GemId = "Gem1_1";
            server.Answers.Gd.GemsDescriptors.Add(gem);
            // A count of 0 still registers the stack; the extract and destroy tests use it when
            // the gem only sits in the sword's socket.
            state.Inventory.Items.Add(new InventoryItem("Gem1_1", count));
        }

        [Fact]
        public void CombineMaterials()
        {
            // Four of the simple-grade material are at hand and nothing else, so the materials tab
            // has one grade to show.
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem("Material1_1", 4)))))
            {
                // The forge's materials tab (CounselorTaskKindEx: GetTab(WindowId.Forge, 1).Open())
                var tab = client.Open<Forge_MaterialsTab>(WindowId.Forge, 1);
                // Choosing the simple rarity in the item list is what makes the combine request
                // name "Material1_1".
                client.Shown<GenericItemListWidget>(tab).OnClick((int) ItemRarityKind.Simple);
                tab.Craft();

                Assert.Equal("Material1_1", client.Request<MaterialId>("CombineMaterials").Id);
            }
        }

        [Fact]
        public void BrowseCraftableEquipment()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // The forge's equipment tab (CounselorTaskKindEx: GetTab(WindowId.Forge, 2).Open()), then a category
                client.Open<Forge_EquipmentTab>(WindowId.Forge, 2).OpenCraftList((int) EquipmentKind.Weapon);
                // The craft list shows the one craftable weapon, so the single shown row carries
                // Equipment1's recipe.
                var row = client.Shown<Forge_EquipmentItem>(client.Tab<Forge_EquipmentTab>());
                Assert.Equal("Equipment1", row.RecipeDesc.EquipmentDescriptorCroppedId);
                row.Craft();
                // The tab's result is unused; the call is the step that expects the craft tab
                // after the row's Craft.
                client.Tab<Forge_CraftItemTab>();
            }
        }

        [Fact]
        public void CraftEquipmentOfTheChosenMaterialGrade()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // Forge_EquipmentItem.Craft; the slot holds the best grade at hand, the user picks the other
                Game.UI.GetTab<Forge_CraftItemTab>(WindowId.CraftEquipmentItem).Open(Game.Data.GetCraftRecipeDescriptor("Equipment1"));
                var tab = client.Tab<Forge_CraftItemTab>();
                // Index 0 is the recipe's only ingredient, the material of which both grades are
                // at hand.
                tab.OpenRarityPanelForItem(0);
                // With "Material1_1" and "Material1_2" in the inventory, picking the simple grade
                // sends ["Material1_1"] instead of the higher grade the slot started with.
                tab.ChooseItemRarity((int) ItemRarityKind.Simple);
                tab.CloseItemRarityPanel();
                tab.CraftForTime();

                Assert.Equal(new[] { "Material1_1" }, client.Request<FilledCraftRequest>("CraftItem").Ingredients);
            }
        }

        [Fact]
        public void ViewEquipmentSets()
        {
            using (var client = new JobClient(With((server, state) =>
            {
                Sword(server, state);
                // Both set pieces go through Piece, so each gets its own recipe, level "_1" id and
                // the set id "Set1".
                Piece(server, "Equipment2", "Set1");
                Piece(server, "Equipment3", "Set1");
                var set = Answers.Plain<SetDescriptor>();
                set.CroppedId = "Set1";
                set.Tier = 1;
                set.CanCraft = true;
                // This order is the order the final assertion expects the rows in after the set's
                // details open.
                set.EquipmentComponentsCroppedIds.AddRange(new[] { "Equipment2", "Equipment3" });
                // The set needs at least one level; a plain one is enough for the tab to list it.
                set.Levels.Add(Answers.Plain<SetLevelDescriptor>());
                server.Answers.Gd.EquipmentSetsDescriptors.Add(set);
            })))
            {
                // The forge's equipment tab, then its sets button; the set's row opened
                client.Open<Forge_EquipmentTab>(WindowId.Forge, 2).OpenSets();
                var set = client.Shown<Forge_SetItem>(client.Tab<Forge_SetsTab>());
                set.OpenDetailInfo();

                // The rows are found under the set's own row, so only the components opened by
                // OpenDetailInfo count.
                Assert.Equal(new[] { "Equipment2", "Equipment3" },
                    set.GetComponentsInChildren<Forge_EquipmentItem>().Select(item => item.RecipeDesc.EquipmentDescriptorCroppedId));
            }
        }

        [Fact]
        public void ViewForgeStock()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // The forge's stock tab; its equipment filter, then a tile
                var tab = client.Open<Forge_StockTab>(WindowId.Forge, 3);
                // The equipment filter leaves the owned sword as the only tile, which is why the
                // shown tile's button is tapped without choosing.
                tab.EnableInventory();
                client.Shown<GenericItemWidget>(tab).OnWidgetButtonClick();

                // The sword's page
                Assert.Equal(1, client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemInfoTab>()).Item.UID.Uid);
            }
        }

        [Fact]
        public void SwitchTheForgeStockFilters()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // The stock tab's equipment filter twice over, then its materials filter; each material tile tapped
                var tab = client.Open<Forge_StockTab>(WindowId.Forge, 3);
                tab.EnableInventory();
                // Switching to sets and back to equipment checks the tab survives a round trip
                // between filters before the materials filter.
                tab.EnableSets();
                tab.EnableInventory();
                tab.EnableMaterials();
                // Under the materials filter the tiles are Sword's two material grades; each gets
                // tapped in turn.
                foreach (var tile in tab.GetComponentsInChildren<GenericItemWidget>())
                {
                    tile.OnWidgetButtonClick();
                }
                // Thirty frames give any navigation started by the taps time to happen before the
                // check that the stock tab is still current.
                client.Step(30);
                Assert.IsType<Forge_StockTab>(Game.UI.Manager.GetCurrentTab());

                // The equipment filter again, and the sword's tile opens its page
                tab.EnableInventory();
                // After the materials round, the equipment filter must again lead from the sword's
                // tile to its page.
                client.Shown<GenericItemWidget>(tab).OnWidgetButtonClick();
                Assert.Equal(1, client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemInfoTab>()).Item.UID.Uid);
            }
        }

        [Fact]
        public void EquipAnItem()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // The hero's doll, its weapon slot
                client.Hud<TownTopUIPanel>().OnHeroButtonClick();
                client.Tab<Hero_DollTab>().EquipSlot(0);
                // The items tab for the weapon slot shows the owned sword, and its info tab
                // carries the equip button.
                client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>()).OpenEquipmentInfo();
                client.Tab<Equipment_ItemInfoTab>().Equip();

                // The equip request must carry the sword's uid, 1.
                Assert.Equal(1, client.Request<EquipmentItemUid>("EquipItem").Uid);
            }
        }

        [Fact]
        public void EquipAnItemTheServerRefuses()
        {
            using (var client = new JobClient(With((server, state) =>
            {
                Sword(server, state);
                // EquipItem is answered with a refusal carrying HeroLevelTooLow instead of the
                // default answer.
                server.Answers.Set("EquipItem", BoolAck.False(ErrorMessageId.HeroLevelTooLow));
            })))
            {
                // Equipment_ItemWidget.OpenEquipmentInfo, its equip button
                Game.UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfoWide).Open(new EquipmentItemUid { Uid = 1 });
                client.Tab<Equipment_ItemInfoTab>().Equip();

                // The popup's info text is the error's name after "ErrorMessages/", bound as the
                // key "ErrorMessages/HeroLevelTooLow".
                Assert.Equal("ErrorMessages/HeroLevelTooLow", JobClient.Bound(client.Popup<OkContent>(), "InfoText"));
            }
        }

        [Fact]
        public void DismantleAnItem()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // Equipment_ItemWidget.OpenEquipmentInfo
                Game.UI.GetTab<Equipment_ItemInfoTab>(WindowId.EquipmentItemInfoWide).Open(new EquipmentItemUid { Uid = 1 });
                client.Tab<Equipment_ItemInfoTab>().Dismantle();
                // Dismantling asks for confirmation first; only after Accept does the
                // DismantleItem request go out.
                client.Popup<YesNoContent>().Accept();

                Assert.Equal(1, client.Request<EquipmentItemUid>("DismantleItem").Uid);
            }
        }

        [Fact]
        public void PickEquipmentForGemInlay()
        {
            using (var client = new JobClient(With((server, state) => Sword(server, state))))
            {
                // The workshop's inlay tab (CounselorTaskKindEx: GetTab(WindowId.Workshop, 2).Open()), then a category
                client.Open<Workshop_InlayTab>(WindowId.Workshop, 2).OpenWeapon();

                // The weapon category lists the owned sword, so the shown widget must carry uid 1.
                Assert.Equal(1, client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>()).Item.UID.Uid);
            }
        }

        [Fact]
        public void InsertAGem()
        {
            // One gem at hand, so the cache tab shows a single tile to pick.
            using (var client = new JobClient(With((server, state) => { Sword(server, state); Gems(server, state, 1); })))
            {
                // The workshop's inlay tab, a category, the sword's first socket, a gem of the cache
                client.Open<Workshop_InlayTab>(WindowId.Workshop, 2).OpenWeapon();
                client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>()).OpenInsertWindow(1);
                // The cache tab opened by the socket shows "Gem1_1", and its tile leads to the gem
                // info popup with the insert button.
                client.Shown<GenericItemWidget>(client.Tab<Workshop_CacheTab>()).OnWidgetButtonClick();
                client.Popup<GemInfoContent>().Insert();

                var request = client.Request<EmbedGemRequest>("EmbedGem");
                // The request carries the sword's uid 1, the gem's level id and socket 0, the
                // zero-based form of the socket the UI opened as 1.
                Assert.Equal((1L, "Gem1_1", 0), (request.EquipmentItemUid.Uid, request.GemId.Id, request.GemSlot));
            }
        }

        [Fact]
        public void ExtractAGemWithAGemCutter()
        {
            using (var client = new JobClient(With((server, state) =>
            {
                // Here the gem starts socketed, so there is something to extract from socket 0.
                Sword(server, state, "Gem1_1");
                Gems(server, state, 0);
                // The shop string is the gem cutter kind's number followed by a semicolon, and the
                // item "Knife_1" is held once, so the purchase tab shows it as usable.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = "Knife_1", Shop = (int) ShopKind.GemCutter + ";", IsEnabled = true });
                state.Inventory.Items.Add(new InventoryItem("Knife_1", 1));
            })))
            {
                // The workshop's inlay tab, a category, the gem in the sword's first socket, a gem cutter
                client.Open<Workshop_InlayTab>(WindowId.Workshop, 2).OpenWeapon();
                client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>()).RemoveGem(1);
                client.Popup<GemExtractContent>().OnExtractGem();
                // Applying the cutter in the purchase tab is what sends ExtractGem naming
                // "Knife_1" as the extract item.
                client.Shown<GenericItemWidget>(client.Tab<PurchaseShopItemsTab>()).Apply();

                var request = client.Request<ExtractGemRequest>("ExtractGem");
                Assert.Equal((1L, "Knife_1", 0), (request.EquipmentItemUid.Uid, request.ExtractItemId.Id, request.GemSlot));
            }
        }

        [Fact]
        public void DestroyASocketedGem()
        {
            using (var client = new JobClient(With((server, state) => { Sword(server, state, "Gem1_1"); Gems(server, state, 0); })))
            {
                // The workshop's inlay tab, a category, the gem in the sword's first socket
                client.Open<Workshop_InlayTab>(WindowId.Workshop, 2).OpenWeapon();
                client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>()).RemoveGem(1);
                // The same extract popup also offers destroying the gem, which needs no cutter.
                client.Popup<GemExtractContent>().OnDestroyGemClicked();

                var request = client.Request<DestroyGemRequest>("DestroyGem");
                // The destroy request carries only the item uid and socket 0, with no gem or
                // cutter id.
                Assert.Equal((1L, 0), (request.EquipmentItemUid.Uid, request.GemSlot));
            }
        }

        [Fact]
        public void ViewGemInfoInTheGemCache()
        {
            // No sword is needed here: only the gem descriptor and one gem at hand.
            using (var client = new JobClient(With((server, state) => Gems(server, state, 1))))
            {
                // The workshop's gem cache tab (CounselorTaskKindEx opens the workshop's tabs by index)
                client.Shown<GenericItemWidget>(client.Open<Workshop_CacheTab>(WindowId.Workshop, 3)).OnWidgetButtonClick();

                // With one gem held, the popup's count is bound as "x1".
                Assert.Equal("x1", JobClient.Bound(client.Popup<GemInfoContent>(), "GemCount"));
            }
        }

        [Fact]
        public void FuseGems()
        {
            using (var client = new JobClient(With((server, state) =>
            {
                // Four copies of the gem are held.
                Gems(server, state, 4);
                // The fuse cap is a boost whose value is the Usual rarity's number.
                Boost(state, BoostKind.GemMaxFuseRarityValue, (ulong) ItemRarityKind.Usual);
            })))
            {
                // The workshop's fuse tab (CounselorTaskKindEx: GetTab(WindowId.Workshop, 1).Open())
                var tab = client.Open<Workshop_FuseGemsTab>(WindowId.Workshop, 1);
                // Tapping the one shown gem selects it as the fuse input before Fuse is called.
                client.Shown<GenericItemWidget>(tab).OnWidgetButtonClick();
                tab.Fuse();

                // The fuse request names the input gem's level id, "Gem1_1".
                Assert.Equal("Gem1_1", client.Request<GemId>("FuseGems").Id);
            }
        }
    }
}
