/*
 * Lists the members of the user's alliance other than the chief, ordered by rank, as candidates
 * for a transfer of power. Open stores an optional callback and opens the window. Activation
 * requests the members of the user's alliance by RPC. The reply rebuilds the container with one
 * widget per remaining member and hands each widget the stored callback.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;
using System;
using System.Linq;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Alliance_TransferPowerTab : AnItemsTab
    {
        [UnityEngine.SerializeField]
        private GenericAllianceMemberWidget MemberPrefab;

        /// <summary>
        /// Set by Open before OpenWindow, so it is in place when the reply fills the widgets. It
        /// stays null when Open gets no argument, and that null is passed on to every widget.
        /// </summary>
        private Action _onAppointChiefCallback;

        public void Open(Action OnAppointChiefCallback = null)
        {
            _onAppointChiefCallback = OnAppointChiefCallback;

            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            Rpc.GetAllianceMembers(State.AlliancesManager.UserAllianceId).Then(OnMembersInfoChanged);
        }

        private void OnMembersInfoChanged(AllianceMembersList list)
        {
            // Members are sorted by rank value, and the chief is dropped from the sorted sequence.
            var members = list.Members
                .OrderBy(m => m.Rank)
                .Where(x => x.Rank != AllianceMemberRank.Chief)
                .ToList();

            ClearContainer(_itemsContainer);

            this.FillItems(MemberPrefab, members, (item, data) =>
            {
                item.Init(data, true);
                item.OnAppointChiefCallback = _onAppointChiefCallback;
            });

            // An alliance with only a chief gives zero rows, and this flag becomes true.
            CantTransferPowerActive = members.Count == 0;

            MakeBindReadyAndRebindAll();
        }

        [Binding.Bindable]
        private bool CantTransferPowerActive { get; set; }
    }
}
