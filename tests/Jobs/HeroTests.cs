/*
 * Drives the hero screens through a JobClient whose setup fills game data and the user's full
 * state: the doll's stats, renaming, changing skin, upgrading a talent, listing bonuses, using an
 * energy item, the level-up window and an empty equipment slot. Doll opens the hero doll the way
 * the top panel's hero button does, TwoHeroLevels and ThreeHeroLevels add hero level descriptors,
 * LevelUp pushes a server notification and waits for the window, and Talent builds a talent
 * descriptor that two tests share. Tests assert on requests read back through client.Request,
 * bound display values, Game.State and client.Errors. FillAnEmptyEquipmentSlot borrows CityTests'
 * helpers to place a forge in the city.
 */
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
    /// Shares the "Engine" collection so these tests never run alongside the other engine tests
    /// that touch static Game state.
    /// </summary>
    [Collection("Engine")]
    public class HeroTests
    {
        /// <summary>
        /// Goes through the HUD button rather than opening the tab directly, so each caller also
        /// covers that path to the doll.
        /// </summary>
        private static Hero_DollTab Doll(JobClient client)
        {
            client.Hud<TownTopUIPanel>().OnHeroButtonClick();
            return client.Tab<Hero_DollTab>();
        }

        /// <summary>
        /// Only the level numbers are set, which is enough for the level-up window tests that
        /// notify level 2.
        /// </summary>
        private static void TwoHeroLevels(Server server)
        {
            server.Answers.Gd.HeroDescriptor.Add(new HeroLevelDescriptor { Level = 1 });
            server.Answers.Gd.HeroDescriptor.Add(new HeroLevelDescriptor { Level = 2 });
        }

        /// <summary>
        /// Level 2 from 100 XP, level 3 200 XP further.
        /// </summary>
        internal static void ThreeHeroLevels(Server server)
        {
            server.Answers.Gd.HeroDescriptor.Add(new HeroLevelDescriptor { Level = 1 });
            server.Answers.Gd.HeroDescriptor.Add(new HeroLevelDescriptor { Level = 2, XP = 100, TotalXP = 100 });
            // TotalXP is cumulative: 100 to reach level 2, plus 200 more gives 300 for level 3.
            server.Answers.Gd.HeroDescriptor.Add(new HeroLevelDescriptor { Level = 3, XP = 200, TotalXP = 300 });
        }

        /// <summary>
        /// The hero reaches level 2, which shows the level-up window.
        /// </summary>
        private static LevelUpWindow LevelUp(JobClient client)
        {
            // Setup holds TwoHeroLevels, so level 2 exists in the data when the notification
            // arrives.
            client.Server.Notify("HeroLevelChanged", new HeroLevelInfo { NewLevel = 2 });
            var window = Game.UI.GetTopWindow<LevelUpWindow>(WindowId.LevelUp);
            // The window only becomes active after the notification is handled, so the helper
            // waits for it instead of returning at once.
            client.RunUntil(() => window.gameObject.activeInHierarchy, "the level-up window");
            return window;
        }

        /// <summary>
        /// A main talent of three levels, 1% a level.
        /// </summary>
        private static HeroTalentDescriptor Talent()
        {
            // The boost's Value of 10 is what ViewHeroBonuses expects to show as 2% at level 2.
            return new HeroTalentDescriptor
            {
                TalentId = "Talent1", Icon = "", MaxLevel = 3, VisualGroup = HeroTalentVisualGroup.Main,
                Boosts = { new SimpleBoostValue { Kind = BoostKind.SpiesAttackPercent, Value = 10 } }
            };
        }

        [Fact]
        public void ViewTheHero()
        {
            // A raw setup lambda is used so the level data and the full state can both be set on
            // the server.
            using (var client = new JobClient(server =>
            {
                // The hero of level 2 has 150 XP.
                ThreeHeroLevels(server);
                JobClient.WithFullState(state =>
                {
                    state.Hero.NameInfo.Name = "Aldric";
                    state.Hero.Level = 2;
                    state.Inventory.Items.Add(new InventoryItem("XP", 150));
                })(server);
            }))
            {
                client.Hud<BottomPanel>().OpenMenu();
                client.Tab<MenuTab>().ShowHero();
                var doll = client.Tab<Hero_DollTab>();

                // With 150 XP at level 2: 150 minus level 2's TotalXP of 100 leaves 50, out of
                // level 3's 200, which is 25%.
                Assert.Equal(new object[] { "Aldric", "2", "50", "25%" },
                    new[] { "Name", "Level", "XpCurrent", "XpProgressInfo" }.Select(m => JobClient.Bound(doll, m)));
            }
        }

        [Fact]
        public void RenameTheHero()
        {
            // The rename card is held once; its Apply button inside the popup is what sends the
            // rename.
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangeHeroName.ToString(), 1)))))
            {
                // TownTopUIPanel.OnHeroButtonClick
                client.Open<Hero_DollTab>(WindowId.HeroHouseWide, 1).ChangeName();
                var popup = client.Popup<HeroChangeNameContent>();
                // The name is written into the popup's input field before the card is applied.
                popup.NameInput = "Aldric";
                // The rename card's Apply button
                client.Shown<GenericItemWidget>(popup).Apply();

                Assert.Equal("Aldric", client.Request<ChangeNameRequest>("ChangeHeroName").Name);
                // After the request, the popup must close on its own; RunUntil waits frames for
                // that.
                client.RunUntil(() => !popup.gameObject.activeSelf, "the popup closed");
            }
        }

        [Fact]
        public void ChangeTheHerosSkin()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
                state.Inventory.Items.Add(new InventoryItem(ItemKind.CardChangeHero.ToString(), 1)))))
            {
                // The skin change card is held, so the skin tab opens from the doll.
                Doll(client).ChangeSkin();
                var tab = client.Tab<HeroChangeSkinTab>();
                // The female look of the first class
                client.Shown<SkinClassItem>(tab.GetComponentInChildren<InfiniteScroll>().content).OnFemaleClick();
                tab.OnSaveButtonClick();

                // The saved look is read back from the ChangeHero request's Skin field, expected
                // to be 1.
                Assert.Equal(1u, client.Request<HeroSkinInfo>("ChangeHero").Skin);
            }
        }

        [Fact]
        public void UpgradeAHeroTalent()
        {
            // A second talent in the next tier, joined to the first from above.
            var next = Talent();
            next.TalentId = "Talent2";
            next.VisualTier = 1;
            // The second talent sits one visual tier down and connects from above, so the tree has
            // a link from the first talent.
            next.InConnectionType = (int) TreeConnectionType.Top;
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.HeroTalentsDescriptors.Add(Talent());
                server.Answers.Gd.HeroTalentsDescriptors.Add(next);
                // One skill point is held, enough for a single upgrade of Talent1.
                JobClient.WithFullState(state => state.Inventory.Items.Add(new InventoryItem(ItemKind.HeroSkillPoints.ToString(), 1)))(server);
            }))
            {
                Doll(client).OpenSkills();
                var tree = client.Tab<HeroSkillsTreeTab>().ItemsContainer;
                // The tree fills in over frames, so the test waits until both cards exist before
                // reading them.
                client.RunUntil(() => tree.GetComponentsInChildren<HeroSkillsTreeCard>().Length == 2, "both cards");
                var cards = tree.GetComponentsInChildren<HeroSkillsTreeCard>();
                // The cards must come in the descriptors' order, Talent1 first, which makes
                // cards[0] the one upgraded.
                Assert.Equal(new[] { "Talent1", "Talent2" }, cards.Select(c => c.TalentDescriptor.TalentId));
                cards[0].ShowTalentInformation();
                client.Tab<Hero_SkillUpgradeTab>().Upgrade();

                Assert.Equal("Talent1", client.Request<TalentId>("MasterTalent").Id);
                // Besides the request, the whole flow must log no client errors.
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void ViewHeroBonuses()
        {
            using (var client = new JobClient(server =>
            {
                server.Answers.Gd.HeroTalentsDescriptors.Add(Talent());
                // The player already holds Talent1 at level 2 of its 3.
                JobClient.WithFullState(state => state.Talents = new HeroTalents { Talents = { new HeroTalentWithLevel { TalentId = "Talent1", Level = 2 } } })(server);
            }))
            {
                Doll(client).OpenBonuses();
                var rows = client.Tab<Hero_BonusesTab>().ItemsContainer.GetComponentsInChildren<GenericBindableWidget>();

                // The talents' title, then the talent's row: 1% a level, at level 2
                Assert.Equal(2, rows.Length);
                Assert.Equal(new object[] { "BonusesFromTalents", "Talent1_Name", "2%" },
                    new[] { JobClient.Bound(rows[0], "Title"), JobClient.Bound(rows[1], "Title"), JobClient.Bound(rows[1], "Value") });
            }
        }

        [Fact]
        public void UseAHeroEnergyItem()
        {
            // The energy item's id is the card kind's name with "_50" appended.
            var item = ItemKind.CardHeroEnergy + "_50";
            using (var client = new JobClient(server =>
            {
                // The shop string is the energy shop's kind number and a semicolon, so the energy
                // purchase tab lists this item.
                server.Answers.Gd.ShopItemsDescriptors.Add(new ShopItemDescriptor { Id = item, Shop = (int) ShopKind.Energy + ";", IsEnabled = true, GoldPrice = 10 });
                JobClient.WithFullState(state => state.Inventory.Items.Add(new InventoryItem(item, 1)))(server);
            }))
            {
                Doll(client).OpenEnergy();
                var shop = client.Tab<PurchaseShopItemsTab>();
                // One is held, so the item's Apply uses it rather than buying it.
                client.Shown<GenericItemWidget>(shop.ItemsContainer).Apply();

                Assert.Equal(item, client.Request<InventoryItemId>("ApplyItem").Id);
            }
        }

        [Fact]
        public void CelebrateTheHerosLevelUp()
        {
            // The method group TwoHeroLevels serves as the setup action directly.
            using (var client = new JobClient(TwoHeroLevels))
            {
                var window = LevelUp(client);
                window.CloseSelf();

                client.RunUntil(() => !window.gameObject.activeInHierarchy, "the level-up window closed");
                // Closing the window leaves the hero at level 2 in the client's state.
                Assert.Equal(2u, Game.State.Hero.HeroInfo.Level);
            }
        }

        [Fact]
        public void CloseTheLevelUpWindowWithADoubleTap()
        {
            using (var client = new JobClient(TwoHeroLevels))
            {
                var window = LevelUp(client);
                // The close button tapped twice before the hide animation ends
                window.CloseSelf();
                window.CloseSelf();

                client.RunUntil(() => !window.gameObject.activeInHierarchy, "the level-up window closed");
                // Extra frames let the second close's effects play out before checking the client
                // logged no errors.
                client.Step(5);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void FillAnEmptyEquipmentSlot()
        {
            using (var client = new JobClient(server =>
            {
                // A forge descriptor and a level-1 forge at cell 12 give the city a forge, and no
                // equipment is owned, so the weapon slot is empty.
                CityTests.Descriptor(server, BuildingType.Forge, BuildingSlotKind.UniqueSlot);
                CityTests.City(server, new[] { CityTests.Cell(12, BuildingType.Forge, 1) });
            }))
            {
                // The weapon slot, empty
                Doll(client).EquipSlot(0);
                // Tapping the empty slot asks first; accepting leads to the forge's equipment tab.
                client.Popup<YesNoContent>().Accept();

                // The forge's equipment for the slot's kind
                Assert.Equal((int) EquipmentKind.Weapon, client.Tab<Forge_EquipmentTab>().Filter);
            }
        }
    }
}
