using System.Linq;
using System.Reflection;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using I2.Loc;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial;
using MelteLio.StrategyX.Common.Api;
using UnityEngine.UI;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class TutorialTests
    {
        /// <summary>
        /// A "before" for a new player: no tutorial step done, and the campaign at its first act, whose tutorial is on
        /// (what starts the tutorial: TutorialManager.TryStartCampaignTutorial asks the campaign's act).
        /// </summary>
        private static void NewPlayer(Server server)
        {
            JobClient.WithFullState(state => state.TutorialProgress.Progress = 0)(server);
            CampaignAt(server, "1");
        }

        /// <summary>
        /// The campaign at the act, whose tutorial is on; gives the act.
        /// </summary>
        private static CampaignActState CampaignAt(Server server, string actId)
        {
            var act = Answers.Plain<CampaignActState>();
            act.ActId = new CampaignActId(actId);
            act.Descriptor = Answers.Plain<CampaignActDescriptor>();
            act.Descriptor.ActId = act.ActId;
            act.Descriptor.TutorialEnabled = true;
            var campaign = Answers.Plain<CampaignState>();
            campaign.CurrentChapter = Answers.Plain<ChapterState>();
            campaign.CurrentChapter.CurrentAct = act;
            server.Answers.Set("GetCampaignState", campaign);
            return act;
        }

        /// <summary>
        /// A "before": the campaign at its third act, its tutorial on and the act not done, with one quest, to have the
        /// building at the level, in the status.
        /// </summary>
        private static void ThirdAct(Server server, BuildingType building, int level, CampaignItemStatus status)
        {
            var quest = Answers.Plain<CampaignQuestState>();
            quest.Status = status;
            quest.Descriptor.Building = new BuildingWithLevel { BuildingType = building, Level = level };
            var act = CampaignAt(server, "3");
            act.Status = CampaignItemStatus.CI_Started;
            act.ActiveQuests.Add(quest);
            act.Descriptor.BuildingPlaces.Add(26);
        }

        /// <summary>
        /// Opens the campaign and closes it, as the user does; the third act's tutorial picks its quest then.
        /// </summary>
        private static void OpenAndCloseTheCampaign(JobClient client)
        {
            client.Hud<TownTopUIPanel>().OpenCampaign();
            client.Tab<CampaignActTab>();
            Game.UI.Manager.CloseAll();
            client.RunUntil(() => !Game.UI.Manager.HasActiveController, "the campaign closed");
            client.Step(30);
        }

        [Fact]
        public void CloseTheCampaignWithNoQuestOfTheActLeft()
        {
            // The act's one quest, to build a farm, done
            using (var client = new JobClient(server => ThirdAct(server, BuildingType.Farm, 1, CampaignItemStatus.CI_Completed)))
            {
                OpenAndCloseTheCampaign(client);

                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void CloseTheCampaignWithTheActsQuestToUpgradeABuildingThatStands()
        {
            // The staff (one to a city) standing at level 1, the act's quest to have it at level 2
            using (var client = new JobClient(server =>
            {
                CityTests.Descriptor(server, BuildingType.Staff, BuildingSlotKind.UniqueSlot);
                CityTests.City(server, new[] { CityTests.Cell(4, BuildingType.Staff, 1) });
                ThirdAct(server, BuildingType.Staff, 2, CampaignItemStatus.CI_Started);
            }))
            {
                OpenAndCloseTheCampaign(client);

                Assert.Empty(client.Errors);
            }
        }

        /// <summary>
        /// The text the tutorial's big popup types (the part not typed yet is there in an invisible colour).
        /// </summary>
        private static string Message(TutorialBigPopup popup)
        {
            var text = popup.GetComponentInChildren<TutorialTypedText>(true).GetComponentInChildren<Text>(true).text;
            return text.Replace("<color=#ffffff00>", string.Empty).Replace("</color>", string.Empty);
        }

        [Fact]
        public void FollowTheCampaignTutorial()
        {
            using (var client = new JobClient(NewPlayer))
            {
                var popup = TutorialBigPopup.GetInstance();
                client.RunUntil(() => popup.IsVisible, "the tutorial's first popup");
                Assert.Equal(ScriptLocalization.Get("CampaignTut1_Text"), Message(popup));
                // The popup's Start button
                popup.transform.FindChild("buttonsContainer").GetComponentsInChildren<ButtonColored>().Single().onClick.Invoke();
                // TownTopUIPanel.OpenCampaign: the campaign button the tutorial's arrow points at
                client.Hud<TownTopUIPanel>().OpenCampaign();

                client.RunUntil(() => popup.IsVisible && Message(popup) == ScriptLocalization.Get("CampaignTut2_Text"), "the tutorial's next popup");
            }
        }

        [Fact]
        public void ChooseNameAndAvatarAtTheEnd()
        {
            using (var client = new JobClient())
            {
                // CampaignTutorialFinish: the last tutorial popup's Continue
                var tab = client.Open<ChangeNameAndUserPicTab>(WindowId.ChangeNameAndUserPic);
                JobClient.Type(tab, "PlayerName", "Aldric");
                tab.ButtonClick_NextAvatar();
                tab.ButtonClick_Save();

                Assert.Equal("Aldric", client.Request<TutorialNameAndAvatar>("SetTutorialNameAndAvatar").Name);
            }
        }

        [Fact]
        public void FollowTheForgeMiniTutorial()
        {
            using (var client = new JobClient(server =>
            {
                CityTests.Descriptor(server, BuildingType.Forge, BuildingSlotKind.UniqueSlot);
                CityTests.City(server, new[] { CityTests.Cell(8, BuildingType.Forge, 1) },
                    state => state.Inventory.Items.Add(new InventoryItem("Material1_1", 4)));
            }))
            {
                client.Hud<BottomPanel>().OpenMenu();
                client.Tab<MenuTab>().ShowForge();
                client.Tab<GeneralInfoTab>();
                // The forge's materials tab, where the tutorial's arrow points
                client.SelectTab<Forge_MaterialsTab>();

                var popup = TutorialSmallPopup.GetInstance();
                client.RunUntil(() => popup.IsVisible && popup.GetComponentInChildren<Text>(true).text == ScriptLocalization.Get("TutorialText_FuseItems2"),
                    "the mini tutorial's popup on the materials");
            }
        }

        /// <summary>
        /// A city with a workshop and a sword, the workshop's window open at its info tab.
        /// </summary>
        private static JobClient WorkshopWithASword()
        {
            var client = new JobClient(server =>
            {
                CityTests.Descriptor(server, BuildingType.Workshop, BuildingSlotKind.UniqueSlot);
                CityTests.City(server, new[] { CityTests.Cell(8, BuildingType.Workshop, 1) }, state => EquipmentTests.Sword(server, state));
            });
            client.Hud<BottomPanel>().OpenMenu();
            client.Tab<MenuTab>().ShowWorkShop();
            client.Tab<GeneralInfoTab>();
            return client;
        }

        [Fact]
        public void FollowTheWorkshopMiniTutorialToTheItem()
        {
            using (var client = WorkshopWithASword())
            {
                // The workshop's inlay tab, where the tutorial's arrow points
                var inlay = client.SelectTab<Workshop_InlayTab>();
                var weapons = inlay.GetCategoryButton(EquipmentKind.Weapon);

                // The arrow at the category of the player's sword
                client.RunUntil(() => weapons.GetComponent<TutorialAnchor>() != null, "the anchor on the weapons' button");
                var arrow = TutorialArrow.GetInstance();
                var target = typeof(TutorialArrow).GetField("_target", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True(arrow.IsVisible);
                Assert.Same(weapons, target.GetValue(arrow));

                // The weapons' button; the arrow at the icon of the first row, the sword
                inlay.OpenWeapon();
                var row = client.Shown<Equipment_ItemWidget>(client.Tab<Equipment_ItemsTab>());
                client.RunUntil(() => ReferenceEquals(target.GetValue(arrow), row.GetComponentInChildren<UnityEngine.AsyncImage>().transform), "the arrow at the sword");
                Assert.Equal(1, row.Item.UID.Uid);
                Assert.True(arrow.IsVisible);
                Assert.Empty(client.Errors);
            }
        }

        [Fact]
        public void LeaveTheWorkshopMiniTutorialByGoingBackToTheInfoTwice()
        {
            using (var client = WorkshopWithASword())
            {
                var inlay = client.SelectTab<Workshop_InlayTab>();
                client.RunUntil(() => inlay.GetCategoryButton(EquipmentKind.Weapon).GetComponent<TutorialAnchor>() != null, "the anchor on the weapons' button");
                // Back to the info tab, where the tutorial points at the inlay tab again
                client.SelectTab<GeneralInfoTab>();
                var popup = TutorialSmallPopup.GetInstance();
                client.RunUntil(() => popup.IsVisible && popup.GetComponentInChildren<Text>(true).text == ScriptLocalization.Get("TutorialText_WorkshopCraft1"),
                    "the mini tutorial's popup on the info");
                client.SelectTab<Workshop_InlayTab>();

                // The info tab a second time ends the mini tutorial: its arrow and popup go
                client.SelectTab<GeneralInfoTab>();
                client.Step(60);
                Assert.False(TutorialArrow.GetInstance().IsVisible);
                Assert.False(popup.IsVisible);
            }
        }

        /// <summary>
        /// The recommended suggested quest, to build a farm.
        /// </summary>
        private static void QuestToBuildAFarm(Server server)
        {
            var quests = Answers.Plain<AllSuggestedQuests>();
            quests.Recommended = SuggestedQuestId.GenerateId("SuggestedQuest1");
            quests.SuggestedQuestIds.Add(quests.Recommended);
            server.Answers.Gd.LootContainers.Add(new LootContainerDescriptor { Id = "Loot1" });
            server.Answers.Gd.QuestsDescriptors.Add(new QuestDescriptor { Id = "SuggestedQuest1", LootContainerId = "Loot1",
                TriggerAction = QuestTrigger.BuildTrigger, TriggerBuilding = new BuildingWithLevel { BuildingType = BuildingType.Farm, Level = 1 } });
            server.Answers.Set("GetAllSuggestedQuests", quests);
            CityTests.Descriptor(server, BuildingType.Farm, BuildingSlotKind.OusideCitadel);
        }

        [Fact]
        public void FollowTheArrowToTheQuestsBuilding()
        {
            using (var client = new JobClient(QuestToBuildAFarm))
            {
                // MenuTab.ShowQuests, then the recommended quest's button
                client.Open<QuestsTab>(WindowId.Quests, 1).StartRecomendedQuest();

                client.RunUntil(() => TutorialArrow.GetInstance().IsVisible, "the arrow at a plot for the farm");
            }
        }

        [Fact]
        public void FollowTheArrowToTheQuestsBuildingOnceTheCampaignIsOver()
        {
            using (var client = new JobClient(server =>
            {
                QuestToBuildAFarm(server);
                // Every chapter claimed: no current chapter
                var campaign = Answers.Plain<CampaignState>();
                campaign.CurrentChapter = null;
                server.Answers.Set("GetCampaignState", campaign);
            }))
            {
                Assert.True(Game.State.CampaignManager.IsCompleted);
                // MenuTab.ShowQuests, then the recommended quest's button
                client.Open<QuestsTab>(WindowId.Quests, 1).StartRecomendedQuest();

                client.RunUntil(() => TutorialArrow.GetInstance().IsVisible, "the arrow at a plot for the farm");
            }
        }
    }
}
