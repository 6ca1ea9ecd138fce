/*
 * Shop tab for one alliance shop kind, set in the inspector, showing items filtered by a category
 * toggle. The list may hold a null entry just after the selected item, and that entry renders as a
 * panel showing the selected loot container's slots. ActivateCore requests fresh items and
 * subscribes to point and item changes. OpenOnMaterialsChest also selects the first toggle and
 * scrolls to the first material chest. AvailableToShow always allows the Inventory kind, and
 * allows the other kinds only for chiefs and treasurers.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Binding;
using IList = System.Collections.IList;

namespace MelteLio.StrategyX.Client.System.Scripts.Components.GUI.Tabs
{
    public class AllianceStoreTab : ATab, IContentFiller
    {
        /// <summary>
        /// Values start at 1, while the Filter property exposes a 0-based toggle index.
        /// </summary>
        public enum CategoryKind
        {
            Treasure = 1,
            Resources = 2,
            Boosts = 3,
            Bonuses = 4,
            Military = 5
        }

        [SerializeField]
        InfiniteScroll _infiniteScroll;
        [SerializeField]
        GenericItemWidget _itemPrefab;
        [SerializeField]
        WidgetContentPanel _contentPanelPrefab;
        [SerializeField]
        GoToggleGroup _toggleGroup;
        [SerializeField]
        private AllianceShopKind _shopKind;
        
        private bool _showOnlyExistsItems;
        private bool _needScrollToMaterialsChest;
        CategoryKind _filter = CategoryKind.Treasure;
        List<AllianceShopItem> _data = new List<AllianceShopItem>();
        private AllianceShopItem _selectedItem;

        [Bindable]
        public int Filter
        {
            // Boosts (3) is shown as toggle 2, and setting 2 maps back to Boosts; the list is
            // refilled and scrolled to the top only when the category actually changes.
            get { return (int)_filter - 1; }
            set
            {
                CategoryKind category = (CategoryKind)(value + 1);
                if (_filter != category)
                {
                    _filter = category;
                    FillItemsList(true);
                }
            }
        }

        /// <summary>
        /// The first id is the one OpenOnMaterialsChest scrolls to.
        /// </summary>
        public static readonly List<string> MaterialChestIds = new List<string>() { "Loot101175", "Loot101176", "Loot101177", "Loot101178" };

        [Bindable]
        private bool ShowOnlyExistsItems
        {
            get { return _showOnlyExistsItems; }
            set
            {
                _showOnlyExistsItems = value;
                // Each assignment refills the list, even when the value is unchanged.
                FillItemsList();
            }
        }

        [Bindable]
        private string Points => _shopKind.GetUserPoints().ToCommaString();

        [Bindable(ReturnType = typeof(AllianceShopKind))]
        private global::System.Enum TabKind => _shopKind;

        [Bindable]
        private bool NoItems => _data.Count == 0;

        [Bindable]
        private string PointName => string.Format("{0}:", _shopKind.PointName());

        public void Open()
        {
            OpenWindow();
        }

        public void OpenOnMaterialsChest()
        {
            _needScrollToMaterialsChest = true;
            _showOnlyExistsItems = false;
            OpenWindow();
        }

        protected override void ActivateCore(object data)
        {
            Game.State.AllianceShop.UpdateShopItems();

            // Only the Points binding is raised when prestige points change, so no full rebind is
            // needed.
            Game.State.AllianceShop.ListenOnPrestigePoinsChanged(Lifetime, () => RaisePropertyChanged("Points"));
            Game.State.AllianceShop.ListenOnShopItemsChanged(Lifetime, OnShopItemsChanged);  

            if (_needScrollToMaterialsChest)
            {
                // Toggle 0 is the Treasure category.
                _toggleGroup.SwitchToDelayed(0);
                // _data is loaded first so the index comes from the current list. If no material
                // chest is found, index is -1.
                _data = _shopKind.GetItems();
                int index = _data.FindIndex(item => item.ItemId == MaterialChestIds[0]);
                _infiniteScroll.RefreshContent(index);
                _needScrollToMaterialsChest = false;
            }


            // _data is set to every item of this shop kind, without the category filter that
            // FillItemsList applies.
            _data = _shopKind.GetItems();
            MakeBindReadyAndRebindAll();
        }

        public override bool AvailableToShow(object data)
        {
            if (_shopKind == AllianceShopKind.Inventory)
                return true;
            
            // Roles are stored as ints, so the enum values are cast before the lookup.
            List<int> roles = Game.State.StartUserInfo.AllianceMemberRoles;
            return roles.Contains((int)MelteLio.StrategyX.Common.Api.AllianceMemberRole.ChiefRole)
                   || roles.Contains((int)MelteLio.StrategyX.Common.Api.AllianceMemberRole.TreasurerRole);
        }

        public void SwitchExistsFilterState()
        {
            ShowOnlyExistsItems = !_showOnlyExistsItems;
        }

        void OnShopItemsChanged()
        {
            FillItemsList();
        }

        void FillItemsList(bool resetListPosition = false)
        {
            // The token is the fixed prefix plus the category number, for example Boosts gives
            // "8_3". It is matched exactly against the descriptor's semicolon-separated Shop
            // field, and items without a descriptor are left out.
            string filter = $"8_{(int)_filter}";
            _data.Clear();
            _data = _shopKind.GetItems().Where(item =>
            {
                var desc = Game.Data.GetShopItemById(item.ItemId);
                return desc != null && desc.Shop.Split(';').Where(i => !string.IsNullOrEmpty(i)).Contains(filter);
            }).ToList();

            // The loader placeholder goes back after the selected item so an open panel survives
            // refiltering; if that item is filtered out, no panel is added but it stays selected.
            if (_selectedItem != null)
            {
                int index = _data.FindIndex(item => item.ItemId == _selectedItem.ItemId);
                if (index >= 0)
                    _data.Insert(index + 1, null);
            }

            if (resetListPosition)
                _infiniteScroll.RefreshContent(0);
            else
                _infiniteScroll.RefreshContent();

            RebindAll();
        }

        void SetupInventoryItem(AllianceItemWidget widget, AllianceShopItem shopItem)
        {
            ItemId id = new ItemId(shopItem.ItemId);
            widget.Init(shopItem, _shopKind, id.CanApplyFromShop());
            widget.BuyVisible = true;
            // Only ResourcesVoucher items can be expanded. Init has removed the handler a reused
            // row was given before, so each row keeps one.
            if (id.Kind == MelteLio.StrategyX.Common.Api.ItemKind.ResourcesVoucher)
                widget.Click += () => WidgetOnClick(shopItem);
            widget.MakeBindReadyAndRebindAll();
        }

        private void WidgetOnClick(AllianceShopItem item)
        {
            // Material chests never open a contents panel.
            if (ItemStoreTab.MaterialChestIds.Any(id => id == item.ItemId))
                return;

            // Clicking a different item moves the panel below it, and clicking the selected item
            // again closes the panel.
            if (_selectedItem != item)
            {
                if (_selectedItem != null)
                {
                    // The old panel sits right after its item, so with the selected item at 2 the
                    // null at 3 is removed.
                    var selectedIndex = _data.FindIndex(i => i.ItemId == _selectedItem.ItemId);
                    if (selectedIndex >= 0)
                        _data.RemoveAt(selectedIndex + 1);
                    else
                        _selectedItem = null;
                }

                // The slot after the clicked item; a null is inserted there unless one is already
                // present, so at most one panel appears.
                int index = _data.FindIndex(i => i.ItemId == item.ItemId) + 1;
                if (index >= _data.Count || _data[index] != null)
                    _data.Insert(index, null);

                _selectedItem = item;
            }
            else
            {
                _data.RemoveAt(_data.IndexOf(_selectedItem) + 1);
                _selectedItem = null;
            }
            
            _infiniteScroll.RefreshContent();
        }

        void SetupLootContainer(WidgetContentPanel widget, AllianceShopItem shopItem)
        {
            widget.Init(Game.Data.GetLootContainer(shopItem.ItemId));
            var prefabRect = widget.GetComponent<RectTransform>();
            // The panel's height grows with the slot count: 3 slots give 3*110+100 = 430.
            prefabRect.sizeDelta = new Vector2(prefabRect.sizeDelta.x, Game.Data.GetLootContainer(shopItem.ItemId).Slots.Count * 110 + 100);
        }

        public GameObject GetListItem(int index, int itemType, GameObject obj)
        {
            if (itemType == 0)
                obj = obj ?? Instantiate(_itemPrefab.gameObject);

            if (itemType == 1)
                obj = obj ?? Instantiate(_contentPanelPrefab.gameObject);

            if (itemType == 0)
                SetupInventoryItem(obj.GetComponent<AllianceItemWidget>(), _data[index]);

            // A null entry carries no item, so the panel is filled from _selectedItem.
            if (itemType == 1)
                SetupLootContainer(obj.GetComponent<WidgetContentPanel>(), _selectedItem);

            return obj;
        }

        public int GetItemCount()
        {
            return _data.Count;
        }

        public int GetItemType(int index)
        {
            // Null entries are the panel rows (type 1), and every other entry is an item row (type
            // 0).
            return _data[index] != null ? 0 : 1;
        }
    }
}
