/*
 * Lists the player's map bookmarks as rows filtered by marker type, either for browsing or,
 * through OpenForSelect, for picking a cell that is handed back to a caller. ActivateCore
 * subscribes to bookmark add, remove and update events for the tab's Lifetime, then sets SelectAll
 * to build the first rows. Full rebuilds go through UpdateState. The event handlers patch single
 * rows in _items, keyed by cell, and raise the HasAny and CurrentLandmarkAmount notifications.
 * _selectInProcess stops a bulk filter change from rebuilding the list once per filter.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    #region using

    #region

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using Binding;
    using AgeOfPhoenix.Client.Assets.System.Core;
    using I2.Loc;
    using global::Map.Managers;
    using global::Map.Objects;
    using global::Map.Utils;
    using MelteLio.StrategyX.Common.Api;
    using UnityEngine;

    #endregion

    #endregion

    public partial class Kingdom_MarkersTab : ATab
    {
        #region Editor

        [SerializeField] private GameObject _markerItemPrefab;
        [SerializeField] private Transform _itemsContainer;

        [SerializeField] private Transform _filterContainer;
        [SerializeField] private GameObject _filterItemPrefab;

        /// <summary>
        /// Maps each marker type to its filter toggle. Every bookmark's Index is looked up here, so
        /// a bookmark whose type has no entry throws on lookup.
        /// </summary>
        private readonly Dictionary<KingdomMarkerType, MarkerTypeItem> _filterItems =
            new Dictionary<KingdomMarkerType, MarkerTypeItem>();

        /// <summary>
        /// Row objects by bookmark cell, at most one per cell because Dictionary.Add throws on a
        /// duplicate key. It is recreated on each activation, so it is null before the first one.
        /// </summary>
        private Dictionary<MapPoint, GameObject> _items;

        /// <summary>
        /// True while a bulk filter change is running, so nested filter callbacks return instead of
        /// rebuilding the list.
        /// </summary>
        private bool _selectInProcess;
        private bool _selectMode;
        private Action<MapPoint> _onSelect;

        #endregion

        #region Properties

        [Bindable]
        public bool SelectAll
        {
            // True only when every filter is selected; with no filters at all, All returns true.
            get { return _filterItems.Values.All(item => item.Selected); }
            set
            {
                if (_selectInProcess)
                {
                    return;
                }
                // Toggling every filter can reach FilterStateChanged_UpdateState, which sees this
                // flag and skips. The single UpdateState after the loop then rebuilds the list
                // once.
                _selectInProcess = true;
                foreach (var item in _filterItems)
                {
                    item.Value.Selected = value;
                }
                _selectInProcess = false;
                UpdateState();
            }
        }

        [Bindable]
        public bool HasAny { get { return _items.Count > 0; } }

        [Bindable]
        public string CurrentLandmarkAmount
        {
            get
            {
                // With 10 bookmarks and a limit of 10 the result is <color=red>10/10</color>, rich
                // text that marks a full quota; 4 of 10 gives a plain 4/10.
                if (MaxBookmarkCount <= BookmarkCount)
                {
                    return string.Format("<color=red>{0}/{1}</color>", BookmarkCount, MaxBookmarkCount);
                }

                return string.Format("{0}/{1}", BookmarkCount, MaxBookmarkCount);
            }
        }
        #endregion

        #region Private methods

        private int BookmarkCount
        {
            get
            {
                // Takes a list from the pool for counting and returns it afterwards.
                var bookmarks = Game.State.MapManager.Context.Bookmark.GetCollection(ListPool<Bookmark>.Pop());
                var count = bookmarks.Count;
                ListPool.Push(bookmarks);
                return count;
            }
        }
        private int MaxBookmarkCount
        {
            get
            {
                // The boost value is cast to int, which drops any fraction.
                return (int)Game.State.BoostsBag.GetCurrentValue(BoostKind.LandmarkMaxAmount);
            }
        }
        #endregion

        public override void Open()
        {
            // Rows read _selectMode and _onSelect when AddItem creates them, so both are reset
            // before the window opens.
            _selectMode = false;
            _onSelect = null;
            OpenWindow();
        }

        public void OpenForSelect(Action<MapPoint> onSelect)
        {
            _selectMode = true;
            _onSelect = onSelect;
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            // A fresh map on each activation; UpdateState clears the old rows through the
            // container, not through this map.
            _items = new Dictionary<MapPoint, GameObject>();

            var markerManager = Game.State.MapManager.Context.Bookmark;
            markerManager.SubscribeOnAdded(Lifetime, BookmarkAddedHandler);
            markerManager.SubscribeOnRemoved(Lifetime, BookmarkRemovedHandler);
            markerManager.SubscribeOnUpdate(Lifetime, BookmarkUpdatedHandler);

            // Filters must exist before SelectAll runs, because the setter only toggles entries
            // already in _filterItems and UpdateState looks up each bookmark's type there.
            SetupFilters();
            SelectAll = true; // recreate items from filters
            MakeBindReadyAndRebindAll();
        }

        private void BookmarkUpdatedHandler(Bookmark marker)
        {
            // -1 means there was no previous row, so AddItem appends the new one at the end.
            int index = -1;

            // remove old item
            if (_items.ContainsKey(marker.Cell))
            {
                // The old row's position is kept so the rebuilt row appears in the same place; for
                // example, a row at sibling index 3 is recreated at index 3.
                index = _items[marker.Cell].transform.GetSiblingIndex();
                Destroy(_items[marker.Cell]);
                _items.Remove(marker.Cell);
            }

            // add new item
            if (_filterItems[marker.Index].Selected)
            {
                AddItem(marker, index);
            }

            RaisePropertyChanged("HasAny");
            RaisePropertyChanged("CurrentLandmarkAmount");
        }

        private void BookmarkRemovedHandler(MapPoint cell)
        {
            // Only a cell with a visible row changes the list, so notifications are raised only in
            // that case.
            if (_items.ContainsKey(cell))
            {
                Destroy(_items[cell]);
                _items.Remove(cell);
                RaisePropertyChanged("HasAny");
                RaisePropertyChanged("CurrentLandmarkAmount");
            }
        }

        private void BookmarkAddedHandler(Bookmark marker)
        {
            if (_filterItems[marker.Index].Selected)
            {
                AddItem(marker);
                RaisePropertyChanged("HasAny");
                RaisePropertyChanged("CurrentLandmarkAmount");
            }
        }

        private void FilterStateChanged_UpdateState(KingdomMarkerType type, bool state)
        {
            // Returns early when a bulk change is already rebuilding the list.
            if (_selectInProcess)
            {
                return;
            }
            _selectInProcess = true;
            UpdateState();
            _selectInProcess = false;
        }

        private void UpdateState()
        {
            // destroy all children in _itemsContainer
            while (_itemsContainer.childCount > 0)
            {
                DestroyImmediate(_itemsContainer.GetChild(0).gameObject);
            }
            _items.Clear();

            // add filtered items to _itemsContainer
            var bookmarks = Game.State.MapManager.Context.Bookmark.GetCollection(ListPool<Bookmark>.Pop());
            foreach (var bookmark in bookmarks)
            {
                if (_filterItems[bookmark.Index].Selected)
                {
                    AddItem(bookmark);
                }
            }
            ListPool.Push(bookmarks);

            // Refreshes the bindings, including SelectAll, HasAny and the amount text, after the
            // rebuild.
            RebindAll();
        }

        private void AddItem(Bookmark marker, int index = -1)
        {
            var itemObj = Instantiate(_markerItemPrefab);
            // SetParent keeps the world scale, so the local scale is reset to one to match the
            // container.
            itemObj.transform.SetParent(_itemsContainer);
            itemObj.transform.localScale = Vector3.one;
            var item = itemObj.GetComponent<Kingdom_MarkersTabItem>();
            // Each row gets the tab's Lifetime together with the current select mode and callback.
            item.Init(Lifetime, marker, _selectMode, _onSelect);
            _items.Add(marker.Cell, itemObj);
            if (index != -1)
            {
                itemObj.transform.SetSiblingIndex(index);
            }
        }

        public void OpenShop()
        {
            // Opens the purchase shop tab with the Landmarks shop kind.
            Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems, 0).Open(global::AgeOfPhoenix.Client.System.Core.ShopKind.Landmarks);
        }
    }
}
