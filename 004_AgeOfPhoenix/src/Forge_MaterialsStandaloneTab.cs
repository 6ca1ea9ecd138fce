/*
 * Lists the craft recipes that use the selected material in a second infinite scroll, next to the
 * material list inherited from Forge_MaterialsTab. ActivateCore hooks the three fill callbacks
 * into the filler before the base activation runs. SelectMaterial recomputes the recipe list when
 * a different material is picked, keeping only recipes that pass InFilter's tier and unlock
 * checks.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

public class Forge_MaterialsStandaloneTab : Forge_MaterialsTab {
    [SerializeField] private Forge_EquipmentItem _equipmentPrefab;

    /// <summary>
    /// Recipes containing the selected material's CroppedId; null when nothing is selected.
    /// </summary>
    private List<CraftRecipeDescriptor> _data;
    private InfiniteScroll _equipmentInfiniteScroll;
    [SerializeField] private InfiniteScrollFiller _equipmentInfiniteScrollFiller;
    private List<EquipmentItem> _equipmentList;

    [Bindable]
    private bool IsEquipmentAvailable {
        get { return _data != null && _data.Count != 0; }
    }

    /// <summary>
    /// The scroll field and the callbacks are set before base.ActivateCore because the base
    /// activation can call the overridden SelectMaterial, which rebuilds _equipmentInfiniteScroll.
    /// </summary>
    protected override void ActivateCore(object data) {
        _equipmentInfiniteScroll = _equipmentInfiniteScrollFiller.InfiniteScroll;
        _equipmentInfiniteScrollFiller.Init(GetListItemFill, GetItemCountFill, GetItemTypeFill);
        base.ActivateCore(data);
    }

    public GameObject GetListItemFill(int index, int itemType, GameObject obj) {
        if (obj == null) {
            obj = Instantiate(_equipmentPrefab.gameObject);
        }

        var rect = obj.GetComponent<RectTransform>();
        // A reused object gets the prefab's size again on every fill.
        rect.sizeDelta = _equipmentPrefab.GetComponent<RectTransform>().sizeDelta;
        var item = obj.GetComponent<Forge_EquipmentItem>();
        item.RecipeDesc = _data[index];
        return obj;
    }

    public int GetItemCountFill() {
        return _data.Count;
    }

    public int GetItemTypeFill(int index) {
        return 1;
    }

    /// <summary>
    /// The check against _selectedItem has to run before base.SelectMaterial, which overwrites it;
    /// picking the same material again keeps _data and skips the rebuild.
    /// </summary>
    public override void SelectMaterial(InventoryItem item) {
        if (item == null) {
            _data = null;
        }
        else if (_selectedItem == null || !_selectedItem.EqualsEx(item)) {
            _data =
                Game.Data.GetAllCraftRecipes().Where(e =>
                    e.CroppedIngredientIds.Contains(item.CroppedId) &&
                    InFilter(e.EquipmentDescriptorCroppedId)).ToList();
            if (IsEquipmentAvailable) {
                _equipmentInfiniteScroll.RebuildContent();
            }
        }

        base.SelectMaterial(item);
    }

    /// <summary>
    /// Every check must pass. For example, a tier 3 item with ItemTierUnlock at 2 is dropped, and
    /// set items also need SetTierUnlock of at least their tier. Tier 0 items and ids without a
    /// descriptor are never listed.
    /// </summary>
    private bool InFilter(string equipmentId) {
        var equip = Game.Data.GetEquipmentItemDescriptor(equipmentId);
        if (equip == null) {
            return false;
        }

        if (equip.Tier == 0) {
            return false;
        }

        if (!StringUtil.IsNullOrEmpty(equip.CroppedSetId)
            && Game.State.BoostsBag.GetCurrentValue(BoostKind.SetTierUnlock) < (ulong) equip.Tier) {
            return false;
        }

        if (!equip.CanCraft
            || Game.State.BoostsBag.GetCurrentValue(BoostKind.ItemTierUnlock) < (ulong) equip.Tier) {
            return false;
        }

        return true;
    }
}
