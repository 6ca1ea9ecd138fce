/*
 * Shows every equipment item in the inventory as one scrolling list, grouped by equipment kind, on
 * top of the gem-fusing tab. UpdateItems builds a flat list where each non-empty kind is followed
 * by its items. The infinite scroll then pulls rows through three callbacks: a count, a row type
 * per index, and a factory that creates or reuses a row object. All three read that same list, so
 * it must be filled before the scroll refreshes.
 */
using UnityEngine;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class Workshop_FuseGemsStandaloneTab : Workshop_FuseGemsTab
    {
        #region serialized

        [SerializeField]
        private WorkshopTypeSeparatorItem _workshopTypeSeparatorPrefab;

        [SerializeField]
        private WorkshopEquipmentItemWidget _equipmentInfoPrefab;

        [SerializeField]
        private InfiniteScrollFiller _infiniteScrollFiller;

        #endregion

        #region Field

        private List<object> _items = new List<object>();
        private List<EquipmentItem> _equipmentitems = new List<EquipmentItem>();

        #endregion

        #region Param

        [Binding.Bindable]
        private bool HaveItems
        {
            get { return _items.Count > 0; }
        }

        #endregion

        #region Activate

        protected override void ActivateCore(object data)
        {
            // The scroll gets its callbacks before the list is built. It is only marked for
            // refresh at the end, so its first draw sees the filled list and the base activation.
            _infiniteScrollFiller.Init(GetListEquipmentItem, GetEquipmentItemCount, GetEquipmentItemType);
            UpdateItems();
            base.ActivateCore(data);
            _infiniteScrollFiller.InfiniteScroll.MarkForRefresh = true;
        }

        #endregion

        #region Updates

        private void UpdateItems()
        {
            // Kinds with items A:2, B:0 and C:1 give [A, a1, a2, C, c1]. That is five rows, with
            // no row for B, because empty kinds add no separator.
            _items.Clear();
            foreach (var value in Enum.GetValues(typeof(EquipmentKind)))
            {
                _equipmentitems = AgeOfPhoenix.Client.Assets.System.Core.Game.State.Inventory.GetEquipmentItems((EquipmentKind)value);
                if (_equipmentitems.Count != 0)
                {
                    // Within a kind, higher ItemId numbers come first, parsed from the
                    // level-cropped descriptor id.
                    _equipmentitems = _equipmentitems.OrderByDescending((e) => new ItemId(e.EquipmentDescriptorWithLevelCroppedId).Number).ToList();
                    _items.Add(value);
                    _items.AddRange(_equipmentitems.ToArray());
                }
            }
        }

        #endregion

        #region Events

        public GameObject GetListEquipmentItem(int index, int itemType, GameObject obj)
        {
            // A null object means the scroll has no row to reuse, so one is created from the
            // prefab that matches the row type.
            if (obj == null)
            {
                if (itemType == 0)
                {
                    obj = Instantiate(_equipmentInfoPrefab.gameObject);
                }
                if (itemType == 1)
                {
                    obj = Instantiate(_workshopTypeSeparatorPrefab.gameObject);
                }                
            }

            // New and reused objects alike are re-initialised, so a recycled row always shows the
            // entry now at this index.
            if (itemType == 0)
            {
                var widgetData = obj.GetComponent<WorkshopEquipmentItemWidget>();
                widgetData.Init((EquipmentItem)_items[index]);
            }
            if (itemType == 1)
            {
                var widgetData = obj.GetComponent<WorkshopTypeSeparatorItem>();
                widgetData.Init((EquipmentKind)_items[index]);
            }
            return obj;
        }

        public int GetEquipmentItemCount()
        {
            return _items.Count;
        }

        public int GetEquipmentItemType(int index)
        {
            // Items are type 0 and anything else is type 1. Only EquipmentItem and EquipmentKind
            // values are stored, so kinds become separator rows.
            return _items[index] is EquipmentItem ? 0 : 1;
        }


        #endregion
    }
}
