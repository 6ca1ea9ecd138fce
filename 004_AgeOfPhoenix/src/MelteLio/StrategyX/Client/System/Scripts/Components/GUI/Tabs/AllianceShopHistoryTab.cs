/*
 * Lists alliance shop history events in the opposite order to the shop state's list. ActivateCore
 * requests the history, fills the list from the history held now and subscribes to history changes
 * for the tab's lifetime. FillItemsList copies and reverses the events, then either rebuilds or
 * just refreshes the scroll. Each row uses one of two prefabs, depending on whether the event
 * added or bought an item.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

namespace MelteLio.StrategyX.Client.System.Scripts.Components.GUI.Tabs
{
    public class AllianceShopHistoryTab : ATab, IContentFiller
    {
        [SerializeField]
        private InfiniteScroll _infiniteScroll;

        [SerializeField]
        AllianceShopHistoryWidget _itemAddPrefab;

        [SerializeField]
        AllianceShopHistoryWidget _itemRemovePrefab;

        /// <summary>
        /// Set by OnClose so the first fill after reopening rebuilds the scroll content instead of
        /// only refreshing it.
        /// </summary>
        private bool _refreshPage;
        List<AllianceShopEvent> _data = new List<AllianceShopEvent>();

        [Binding.Bindable]
        private bool NoHistory => _data.Count == 0;

        protected override void ActivateCore(object data)
        {
            // The history held at this point is shown at once, and later changes arrive through
            // the listener registered below.
            Game.State.AllianceShop.GetHistory();
            _data = new List<AllianceShopEvent>();
            _data = Game.State.AllianceShop.History;
            FillItemsList(_data);
            // The subscription is tied to Lifetime, so it ends with the tab's lifetime.
            Game.State.AllianceShop.ListenOnShopHistoryChanged(Lifetime, FillItemsList);
            MakeBindReadyAndRebindAll();
        }

        protected override void OnClose()
        {
            _refreshPage = true;
            base.OnClose();
        }

        private void FillItemsList(List<AllianceShopEvent> events)
        {
            _data = new List<AllianceShopEvent>(events);
            // A copy of the list the shop state holds is reversed, so the shared list keeps its order.
            _data.Reverse();

            if (_refreshPage)
                _infiniteScroll.RebuildContent();
            else
                _infiniteScroll.RefreshContent();
            
            _refreshPage = false;
            RebindAll();
        }

        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            // Add or buy events use one prefab and other events the other; a recycled obj is
            // reused as it is.
            if (itemType == 0)
                obj = obj ?? Instantiate(_itemAddPrefab.gameObject);

            if (itemType == 1)
                obj = obj ?? Instantiate(_itemRemovePrefab.gameObject);

            AllianceShopHistoryWidget widget = obj.GetComponent<AllianceShopHistoryWidget>();
            widget.Init(_data[index]);

            return obj;
        }

        public int GetItemCount()
        {
            return _data.Count;
        }

        public int GetItemType(int index)
        {
            return _data[index].IsAddedOrBought ? 0 : 1;
        }
    }
}
