using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class ResearchTests
    {
        /// <summary>
        /// The user opens the academy's research tab, the economy tree and the research's card.
        /// </summary>
        private static GeneralInfoTab ShowResearch(JobClient client)
        {
            // The academy window's research tab
            client.Open<ResearchCategoriesTab>(WindowId.Academy, 1).OpenEconomic();
            var tree = client.Tab<ResearchTreeTab>();
            client.Shown<ResearchTreeCard>(tree.ItemsContainer).ShowInformation();
            return client.Tab<GeneralInfoTab>();
        }

        /// <summary>
        /// A city with an academy, and one economy research in the game data.
        /// </summary>
        private static void Academy(Server server)
        {
            var level = Answers.Plain<ResearchLevelDescriptor>();
            level.Level = 1;
            server.Answers.Gd.ResearchRequirements.Add(new ResearchDescriptor
            {
                ResearchId = "Research1", Icon = "", MaxLevel = 1, VisualGroup = ResearchVisualGroup.Economy, Levels = { level }
            });
            CityTests.Descriptor(server, BuildingType.Academy, BuildingSlotKind.UniqueSlot);
            CityTests.City(server, new[] { CityTests.Cell(2, BuildingType.Academy, 1) });
        }

        [Fact]
        public void BrowseTheResearchTree()
        {
            using (var client = new JobClient(Academy))
            {
                Assert.Equal("Research1", ShowResearch(client).ResearchId.Id);
            }
        }

        [Fact]
        public void StartAResearch()
        {
            using (var client = new JobClient(Academy))
            {
                // The upgrade panel's resources button
                client.Shown<UpgradePanel>(ShowResearch(client)).ResourceButtonClick(() => { });

                Assert.Equal("Research1", client.Request<ResearchId>("StartResearch").Id);
            }
        }
    }
}
