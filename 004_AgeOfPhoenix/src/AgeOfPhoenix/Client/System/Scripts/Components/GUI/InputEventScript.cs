using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using UnityTools.Threading;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI
{
    /// <summary>
    /// Sends the player's build, upgrade, research, heal and resurrect orders to the server, paid
    /// with resources or with gold. A refusal is shown as an error; on success the caller's
    /// callback runs, and the state itself changes through the server's notifications.
    /// </summary>
    public static class InputEventScript
    {
        /// <summary>
        /// Builds on the plot the user last tapped.
        /// </summary>
        public static void Build(BuildingType buildingType, ActionKind actionKind, Action callback)
        {
            var request = new BuildRequest
            {
                Cell = new CityCellId(Game.CityRoot.LastActivePlaceID),
                BuildingType = buildingType
            };
            var task = actionKind == ActionKind.ForGold ? Game.Rpc.BuildForGold(request) : Game.Rpc.Build(request);
            OnAnswer(task, callback);
        }

        public static void UpgradeBuilding(CityCellId cellId, ActionKind actionKind, Action callback)
        {
            var task = actionKind == ActionKind.ForGold ? Game.Rpc.UpgradeForGold(cellId) : Game.Rpc.Upgrade(cellId);
            OnAnswer(task, callback);
        }

        public static void StartResearch(string researchId, ActionKind actionKind, Action callback)
        {
            var request = new ResearchId(researchId);
            var task = actionKind == ActionKind.ForGold ? Game.Rpc.ResearchForGold(request) : Game.Rpc.StartResearch(request);
            OnAnswer(task, callback);
        }

        public static void HealTroops(MultipleTroopsRequest request, ActionKind actionKind)
        {
            var task = actionKind == ActionKind.ForGold ? Game.Rpc.HealUnitsForGold(request) : Game.Rpc.HealUnits(request);
            OnAnswer(task, null);
        }

        public static void ResurectTroops(MultipleTroopsRequest request)
        {
            OnAnswer(Game.Rpc.ResurrectDeadUnits(request), null);
        }

        private static void OnAnswer(IUnityTask<BoolAck> task, Action callback)
        {
            task.Then(ack =>
            {
                if (!ack.Result)
                    Game.UI.Manager.ShowError(ack.ErrorMessageId);
                else if (callback != null)
                    callback();
            });
        }
    }
}
