/*
 * A stock tab that switches among equipment, materials and set-equipment lists and exposes the
 * active one as a bindable collection. Each switch scrolls back to the top, rebuilds its list only
 * when the tab type actually changes, and rebinds.
 */
using System.CodeDom;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs
{
    public class Forge_StockStandaloneTab : Forge_StockTab
    {
        [Binding.Bindable]
        Binding.Collection InventoryItemCollection
        {
            get
            {
                // The collection is built on each read from whichever list matches _tabType.
                switch (_tabType)
                {
                    case StockTabType.Equipment:
                        return new Binding.Collection(_dataEquipment);
                    case StockTabType.Materials:
                        return new Binding.Collection(_dataMaterials);
                    case StockTabType.Sets:
                        return new Binding.Collection(_dataSetEquipment);
                    default:
                        // An unknown tab type yields the default collection value.
                        return default(Binding.Collection);
                }
            }
        }

        public override void EnableMaterials()
        {
            base.EnableMaterials();
            // A vertical normalized position of 1 is the top of a Unity ScrollRect; StopMovement
            // first halts any inertia that would carry the scroll away.
            _scrollRect.StopMovement();
            _scrollRect.verticalNormalizedPosition = 1;
        }

        public override void EnableInventory()
        {
            // Leaving early when already on this tab avoids resetting the scroll and rebuilding
            // the list.
            if (_tabType == StockTabType.Equipment) return;

            _scrollRect.StopMovement();
            _scrollRect.verticalNormalizedPosition = 1;
            _tabType = StockTabType.Equipment;
            // Items that belong to a set are excluded, duplicates are merged by
            // EquipmentItemComparer, and the highest rarity comes first.
            _dataEquipment =
               Game.State.Equipment.GetAllItems().Where(item => !Game.State.Inventory.IsItemInSet(item.CroppedId()))
                   .Distinct(new EquipmentItemComparer()).OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity).ToList();
            RebindAll();
        }

        public override void EnableSets()
        {
            if (_tabType == StockTabType.Sets) return;

            _scrollRect.StopMovement();
            _scrollRect.verticalNormalizedPosition = 1;
            _tabType = StockTabType.Sets;
            // Same dedupe and rarity ordering as the equipment list, but the source is only the
            // set items from the inventory.
            _dataSetEquipment = Game.State.Inventory.GetEquipmentSetItems().Distinct(new EquipmentItemComparer())
                .OrderByDescending(g => new ItemId(g.EquipmentDescriptorWithLevelCroppedId).Rarity).ToList();
            RebindAll();
        }

    }
}
