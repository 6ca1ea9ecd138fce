/*
 * Lets an alliance member's rank be changed from a popup. Show takes the member's data and binds
 * the name and influence. It then shows the popup and builds one toggle row for each rank the
 * viewer may assign. Each row's transform is mapped to its rank in _toggles. SelectValue turns
 * toggle events into _selectedRank through that map. ChangeRank sends the change to the server
 * only if _selectedRank differs from the member's current rank.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using ChangeMemberRankRequest = MelteLio.StrategyX.Common.Api.ChangeMemberRankRequest;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    public class AllianceChangeMemberRankContent : PopupContent
    {
        [Bindable]
        private MelteLio.StrategyX.Common.Api.UserInfoCropped UserInfo
        {
            get { return _user; }
        }

        [Bindable]
        private string UserName
        {
            get
            {
                return _user == null ? string.Empty : _user.UserName;
            }
        }

        [Bindable]
        private string Influence
        {
            get
            {
                return _user == null ? string.Empty : _user.Influence.ToCommaString();
            }
        }

        [SerializeField] private Transform _itemsContainer;
        [SerializeField] private Transform _itemPrefab;

        private MelteLio.StrategyX.Common.Api.UserInfoCropped _user;
        private Action<MelteLio.StrategyX.Common.Api.AllianceMemberRank> _onSelectAction;


        /// <summary>
        /// Maps each row transform to the rank it offers; it is cleared and refilled with the rows
        /// each time FillList runs.
        /// </summary>
        private Dictionary<Transform, MelteLio.StrategyX.Common.Api.AllianceMemberRank> _toggles = new Dictionary<Transform, MelteLio.StrategyX.Common.Api.AllianceMemberRank>();

        private MelteLio.StrategyX.Common.Api.AllianceMemberRank _selectedRank;

        protected override void Show(object data)
        {
            // Data that is not a UserInfoCropped leaves the popup unshown and its state unchanged.
            _user = data as MelteLio.StrategyX.Common.Api.UserInfoCropped;
            if (_user == null)
            {
                return;
            }
            MakeBindReadyAndRebindAll();
            // Shown first: the rows' toggles are looked up among active objects only.
            base.Show(data);
            FillList();
        }

        void FillList()
        {
            ClearContainer();
            _toggles.Clear();
            // Reset before the rows are built, so a reopened popup starts from the member's stored
            // rank rather than the last selection.
            _selectedRank = _user.Rank;
            var kinds = Enum.GetValues(typeof(MelteLio.StrategyX.Common.Api.AllianceMemberRank)).Cast<MelteLio.StrategyX.Common.Api.AllianceMemberRank>().ToList();
            // Enum.GetValues returns the values sorted by numeric value, so walking backwards
            // lists the highest-valued rank first.
            for (int i = kinds.Count - 1; i >= 0; i--)
            {
                var rank = kinds[i];
                // Chief, NotAMember and UndefinedRank can never be assigned from this dialog.
                if (rank == MelteLio.StrategyX.Common.Api.AllianceMemberRank.Chief || rank == MelteLio.StrategyX.Common.Api.AllianceMemberRank.NotAMember
                    || rank == MelteLio.StrategyX.Common.Api.AllianceMemberRank.UndefinedRank)
                {
                    continue;
                }
                // Only ranks whose value is below the viewer's own rank are offered; for example,
                // a viewer whose rank has value 3 sees only ranks valued below 3.
                if (rank >= Game.State.StartUserInfo.Rank)
                {
                    continue;
                }
                var t = Instantiate(_itemPrefab);
                // Passing false keeps the prefab's local layout instead of its world position when
                // it joins the container.
                t.transform.SetParent(_itemsContainer, false);
                
                t.gameObject.SetActive(true);

                var toggle = t.GetComponentInChildren<Toggle>();
                toggle.isOn = rank == _user.Rank;

                var tabBinding = t.GetComponent<GenericBindableWidget>();

                // The icon and the localized name, looked up as the rank name plus "_NameSingle",
                // are pushed into the row's own binding widget and then rebound.
                tabBinding.SetValue("Image", IconPreloader.LoadAllianceRankIcon(rank));
                tabBinding.SetValue("RankName", ScriptLocalization.Get(rank.ToString() + "_NameSingle"));
                tabBinding.MakeBindReadyAndRebindAll();

                _toggles.Add(t.transform, rank);
            }
        }

        void ClearContainer()
        {
            // Destroy takes effect at the end of the frame, so enumerating the children while
            // destroying them does not skip any.
            foreach (Transform t in _itemsContainer)
            {
                Destroy(t.gameObject);
            }
        }

        public void SelectValue(Toggle sender)
        {
            // Only a toggle switching on counts, so a toggle turning off does not overwrite the
            // choice; senders missing from the map are ignored.
            if (sender.isOn && _toggles.ContainsKey(sender.transform))
            {
                _selectedRank = _toggles[sender.transform];
            }
        }

        public void ChangeRank()
        {
            // Until a toggle event fires, _selectedRank holds the member's current rank.
            if (_user.Rank != _selectedRank)
            {
                // On the server's reply the popups are closed through the UI manager.
                Game.Rpc.ChangeAllianceMemberRank(new ChangeMemberRankRequest()
                {
                    NewRank = _selectedRank,
                    UserId = _user.UserId
                }).Then((ack) =>
                {
                    Game.UI.Manager.CloseAllPopups(this);
                });
            }
            else
            {
                Game.UI.Popups.CloseAll(this);
            }

        }
    }
}
