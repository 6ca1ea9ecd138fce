using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using GameServer;
using MelteLio.StrategyX.Common.Api;
using Xunit;

namespace Tests.Jobs
{
    [Collection("Engine")]
    public class J_AllianceTests
    {
        [Fact]
        public void J17_LeaveTheAlliance()
        {
            using (var client = new JobClient(JobClient.WithFullState(state =>
            {
                state.UserInfo.Rank = AllianceMemberRank.Warrior;
                state.UserInfo.AllianceInfo = Answers.Plain<AllianceInfoCropped>();
            })))
            {
                // BottomPanel.OpenAlliance
                Game.State.AlliancesManager.OpenAllianceTab();
                client.Tab<Alliance_MyAllianceTab>().QuitAlliance();
                client.Popup<YesNoContent>().Accept();

                client.Request<Void>("QuitAlliance");
                client.RunUntil(() => Game.State.AlliancesManager.UserAllianceInfo == null, "the alliance left");
            }
        }
    }
}
