/*
 * Shows the player's materials as one infinite-scroll row per material, with the counts of every
 * rarity kept per row, and combines four of the selected rarity into one of the next. ActivateCore
 * subscribes to inventory changes, then RefillMaterials builds the list and its rarity counts, and
 * UpdateItems scrolls back to the selection and reloads it from the inventory. SortMaterials
 * orders the rows by the count of one rarity, or by name, and can reverse that order. The
 * IContentFiller methods feed rows to the scroll, and each row calls SelectMaterial when clicked.
 * The bindable members drive the combine panel from _selectedItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Analytics;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Analytics;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;
using UnityEngine.UI;
using UnityTools.Threading;
using Utils;

public class Forge_MaterialsTab : ATab, IContentFiller {
    [SerializeField] private GenericItemListWidget _itemPrefab;
    [SerializeField] private InfiniteScroll _infiniteScroll;

    /// <summary>
    /// One entry per CroppedId, in the order set by SortMaterials; refills append new materials at
    /// the end.
    /// </summary>
    private List<InventoryItem> _materials;
    /// <summary>
    /// Protected so the derived tab can compare the old selection before the base replaces it.
    /// </summary>
    protected InventoryItem _selectedItem;
    private List<GenericItemListWidget> _widgetList;

    /// <summary>
    /// Per-material counts indexed by rarity value, keyed by the same instances held in _materials.
    /// </summary>
    private Dictionary<InventoryItem, RarityCountData> _materialDictionary;
    /// <summary>
    /// 0 makes SortMaterials pick a rarity itself, and values above Legendary sort by name.
    /// </summary>
    private int _rarityFilter;
    [SerializeField] private AudioItemProp _selectMaterialSfx;
    [SerializeField] private ParticleSystem _onChangeEffect;

    [SerializeField] private
        GameObject[] _tweenScaleObjects;

    [SerializeField] private Image[] _tweenAlphaObjects;
    [SerializeField] private AnimationCurve _tweenCurve;
    /// <summary>
    /// Largest rarity count of the top material after an automatic sort; ActivateCore uses it as
    /// the count of the first selection.
    /// </summary>
    private ulong _countFilter;
    private bool _reverseFilter;
    
    [Bindable]
    public Collection Materials {
        get { return new Collection(_materials); }
    }

    [Bindable]
    private bool IsCombineButtonInteractable {
        get {
            // Count > 3 is the same four-item minimum that Craft checks and Material1Text shows.
            return _selectedItem != null && _selectedItem.Rarity < ItemRarityKind.Legendary &&
                   _selectedItem.Count > 3;
        }
    }

    [Bindable]
    private AsyncSprite MaterialIcon(int index) {
        // Slot index i is filled only when Count > i, so a count of 2 fills slots 0 and 1 and
        // leaves slots 2 and 3 empty.
        if (_selectedItem != null && _selectedItem.Count > (ulong) index) {
            return IconPreloader.LoadIcon(_selectedItem);
        }

        return null;
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    private Enum MaterialRarity(int index) {
        if (_selectedItem != null && _selectedItem.Count > (ulong) index) {
            return _selectedItem.Rarity;
        }

        return ItemRarityKind.None;
    }

    [Bindable]
    private string Material1Text {
        get {
            if (_selectedItem == null) {
                return string.Empty;
            }

            return string.Format("x4 {0}\n({1})", _selectedItem.GetLocalizedName(),
                _selectedItem.Rarity.GetLocalizedNameColored());
        }
    }

    [Bindable]
    private AsyncSprite ResultMaterialIcon {
        get {
            if (_selectedItem == null || _selectedItem.Rarity == ItemRarityKind.Legendary) {
                return null;
            }

            return IconPreloader.LoadIcon(_selectedItem);
        }
    }

    [Bindable]
    private bool ResultMaterialLocked {
        get { return _selectedItem != null && _selectedItem.Rarity == ItemRarityKind.Legendary; }
    }

    [Bindable(ReturnType = typeof(ItemRarityKind))]
    private Enum ResultMaterialRarity {
        get {
            if (_selectedItem == null || _selectedItem.Rarity == ItemRarityKind.Legendary) {
                return ItemRarityKind.None;
            }

            // Casts Number + 1 to a rarity kind; Legendary returns None earlier, since it has no
            // next rarity.
            return (ItemRarityKind)(int)(_selectedItem.Number + 1);
        }
    }

    [Bindable]
    private string ResultMaterialText {
        get {
            if (_selectedItem == null) {
                return string.Empty;
            }

            return string.Format("x1 {0}\n({1})", _selectedItem.GetLocalizedName(),
                LocalizationExt.GetLocalizedNameColored((ItemRarityKind)(int)(_selectedItem.Number + 1)));
        }
    }

    [Bindable]
    private bool HaveMaterials {
        get { return _materials != null && _materials.Count > 0; }
    }

    /// <summary>
    /// Legendary is tested before the count, so a Legendary with fewer than four items still gives
    /// 2 rather than 1.
    /// </summary>
    [Bindable]
    private int CombineState {
        get {
            if (_selectedItem == null) {
                return 0;
            }

            if (_selectedItem.Rarity == ItemRarityKind.Legendary) {
                return 2;
            }

            if (_selectedItem.Count < 4) {
                return 1;
            }

            return 3;
        }
    }

    [Bindable]
    private int RarityFilter {
        get { return _rarityFilter; }
    }

    public override void Open() {
        CityCellId cell = Game.State.City.GetCellId(BuildingType.Workshop);
        OpenWindow(cell);
    }

    [Bindable]
    private bool IsRarityChoosen(int rarity) {
        return _rarityFilter == rarity;
    }

    [Bindable]
    private bool ReverseFilter {
        get { return _reverseFilter; }
    }

    /// <summary>
    /// Moving forward in history empties the list, so RefillMaterials rebuilds and re-sorts it.
    /// Coming back keeps the old order and only appends new materials.
    /// </summary>
    protected override void ActivateCore(object data) {
        _widgetList = new List<GenericItemListWidget>();
        Game.State.Inventory.OnListenInventoryChanged(Lifetime, RebindOnMaterialsChanged);
        if (HistoryMovingForward) {
            _materials = new List<InventoryItem>();
        }

        RefillMaterials();
        UpdateItems();
        if (_selectedItem == null) {
            _infiniteScroll.RebuildContent();
            // The first selection is a new item built from the top row's id at the current rarity
            // filter, with _countFilter as its count.
            if (_materials.Count > 0) {
                var item = new InventoryItem(new ItemId(_materials.First().Itemid).GetWithRarity((ItemRarityKind)_rarityFilter).Str, _countFilter);
                SelectMaterial(item);
            }
        }

        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Resetting the filter to 0 makes the next activation sort automatically and select again.
    /// </summary>
    protected override void OnClose() {
        _rarityFilter = 0;
        _selectedItem = null;
    }

    /// <summary>
    /// A slot animates when the selection has more items than its index, and the last slot always
    /// animates. With Count 2 and five scale objects, slots 0, 1 and 4 animate and slots 2 and 3
    /// are reset.
    /// </summary>
    private void ActivateTweens() {
        if (_selectedItem == null) {
            StopAllTweens();
            return;
        }

        var scaleObjects = _tweenScaleObjects.ToList();
        var alphaObjects = _tweenAlphaObjects.ToList();

        foreach (var go in scaleObjects) {
            if (_selectedItem.Count > (ulong) scaleObjects.IndexOf(go) || scaleObjects.IndexOf(go) == scaleObjects.Count - 1) {
                TweenScale.Begin(go, 0.7f, Vector3.one * 0.75f, Vector3.one, 0, _tweenCurve).
                    SetAutoDestroy(true);
            }
            else {
                TweenScale.Stop(go);
                go.transform.localScale = Vector3.one;
            }
        }

        foreach (var go in alphaObjects) {
            if (_selectedItem.Count > (ulong) alphaObjects.IndexOf(go) || alphaObjects.IndexOf(go) == alphaObjects.Count - 1) {
                TweenAlpha.Begin(go.gameObject, 0.5f, 0, 1, false).
                    SetAutoDestroy(true);
            }
            else {
                TweenAlpha.Stop(go.gameObject);
                // Unused slots are hidden here, while StopAllTweens sets alpha back to 1.
                go.color = Color.white.WithAlpha(0);
            }
        }
    }

    private void StopAllTweens() {
        var scaleObjects = _tweenScaleObjects.ToList();
        var alphaObjects = _tweenAlphaObjects.ToList();

        scaleObjects.ForEach(go => {
            TweenScale.Stop(go);
            go.transform.localScale = Vector3.one;
        });

        alphaObjects.ForEach(go => {
            TweenAlpha.Stop(go.gameObject);
            go.color = Color.white.WithAlpha(1);
        });
    }

    public virtual void SelectMaterial(InventoryItem item) {
        // Highlights are cleared on every widget currently in the scroll content before the new
        // selection is stored.
        _widgetList = _infiniteScroll.content.GetComponentsInChildren<GenericItemListWidget>().ToList();

        _widgetList.ForEach(widget => { widget.SetActive(false, 0); });

        _selectedItem = item;
        _selectMaterialSfx.Play(this);
        if (_selectedItem != null) {
            UnityDispatcher.Instance.DispatchLater(() => ActivateTweens());
        }
        else {
            StopAllTweens();
        }

        RebindAll();
    }

    /// <summary>
    /// A combine request is sent only with at least four items; otherwise the not-enough-materials
    /// popup opens.
    /// </summary>
    public void Craft() {
        if (_selectedItem != null && _selectedItem.Count >= 4) {
            Game.Rpc.CombineMaterials(new MaterialId() {Id = _selectedItem.Itemid});
            _onChangeEffect.Play();
        }
        else {
            Game.UI.OpenPopup(PopupId.NotEnoughMaterialsPopup);
        }

        // Same condition as above, so analytics are logged only for requests that were sent.
        if (_selectedItem != null && _selectedItem.Count >= 4) {
            AnalyticsContext.LogCombineMaterialsEvent(_selectedItem.CroppedId, _selectedItem.Rarity,
                Game.State.City.GetEffectiveLevelOfBuilding(BuildingType.Workshop));
        }
    }

    public void OpenMaterialsStore() {
        Game.UI.GetTab<HeroStoreInventoryTab>(WindowId.ItemsStore, 0).OpenOnMaterialsChest();
    }

    /// <summary>
    /// Matches by CroppedId, so any rarity of a material maps to its row. Returns int.MinValue with
    /// no selection and -1 when the row is missing; both stop UpdateItems.
    /// </summary>
    private int GetSelectedItemIndex() {
        return _selectedItem == null
            ? int.MinValue
            : _materials.FindIndex(item => item.CroppedId == _selectedItem.CroppedId);
    }

    private
        void UpdateItems() {
        if (_selectedItem == null) {
            StopAllTweens();
            return;
        }

        // The index is taken before RefreshContent so it refers to the list the user was looking
        // at.
        var prevIndex = GetSelectedItemIndex();

        _infiniteScroll.RefreshContent();
        if (prevIndex < 0) {
            return;
        }

        var visibleIndexList = _infiniteScroll.GetVisibleIndexList();
        // This branch covers a selection inside the last screenful: with 20 rows and 6 visible,
        // index 17 qualifies since 17 > 14.
        if (prevIndex < _materials.Count && prevIndex > _materials.Count - visibleIndexList.Count) {
            if (!visibleIndexList.Contains(prevIndex) || visibleIndexList.Max() == prevIndex) {
                if (visibleIndexList.Max() != prevIndex) {
                    // Jumps to the start of the last page unless the row is already the bottom
                    // visible one, then scrolls the row to the top.
                    _infiniteScroll.GoToListItem(_materials.Count - visibleIndexList.Count);
                }

                _infiniteScroll.ScrollToListItem(prevIndex, InfiniteScroll.ListAnchor.Beginning, 0, 2000);
            }
            else {
                // When the row is visible and not at the bottom edge, the list scrolls so the
                // final row sits at the end.
                _infiniteScroll.ScrollToListItem(_materials.Count - 1, InfiniteScroll.ListAnchor.End, 0, 2000);
            }
        }
        else if (!visibleIndexList.Contains(prevIndex) || visibleIndexList.Max() == prevIndex) {
            if (visibleIndexList.Max() != prevIndex) {
                // The list jumps about half a screen before the selected item, clamped at the
                // first row, so the smooth scroll below moves onto it.
                var prevListItemIndex = Mathf.Max(0, prevIndex - (int)Math.Round(visibleIndexList.Count / 2f));
                _infiniteScroll.GoToListItem(prevListItemIndex);
            }

            _infiniteScroll.ScrollToListItem(prevIndex, InfiniteScroll.ListAnchor.Beginning, 0, 2000);
        }

        // A row at the top edge is scrolled to the beginning anchor again.
        if (prevIndex == visibleIndexList.Min()) {
            _infiniteScroll.ScrollToListItem(prevIndex, InfiniteScroll.ListAnchor.Beginning, 0, 2000);
        }

        // The selection is reloaded from the inventory so its count reflects the change. A missing
        // item or zero count clears it and stops the tweens.
        _selectedItem = Game.State.Inventory.GetEx(_selectedItem.Itemid);
        if (_selectedItem != null && _selectedItem.Count == 0) {
            _selectedItem = null;
            StopAllTweens();
        }
    }

    private void RefillMaterials() {
        var initialized = true;
        // With an existing list, rows keep their positions and only materials with an unseen
        // CroppedId are appended, unsorted.
        if (_materials != null && _materials.Count > 0) {
            initialized = false;

            var newMaterials = Game.State.Inventory.GetMaterials().Distinct(new InventoryItemComparer()).Where(i =>
                !_materials.Any(mat => mat.CroppedId == i.CroppedId)).ToList();
            _materials.AddRange(newMaterials);
        }
        else {
            _materials = Game.State.Inventory.GetMaterials().Distinct(new InventoryItemComparer()).ToList();
        }

        // Rebuilt from scratch on every call: for each material, every rarity kind's inventory
        // count of that id at that rarity.
        _materialDictionary = new Dictionary<InventoryItem, RarityCountData>();
        foreach (var item in _materials) {
            var count = new RarityCountData(0);
            foreach (ItemRarityKind rarity in Enum.GetValues(typeof(ItemRarityKind)).Cast<ItemRarityKind>()) {
                count.Add(rarity, (uint)Game.State.Inventory.Get(new ItemId(item.Itemid).GetWithRarity(rarity).Str));
            }

            _materialDictionary.Add(item, count);
        }

        if (initialized) {
            SortMaterials(_rarityFilter);
        }
    }

    /// <summary>
    /// With rarity 0, the top row by fuse weight decides the rarity. If its counts are [0, 5, 9, 2,
    /// ...], _countFilter becomes 9 and rarity becomes 2.
    /// </summary>
    public void SortMaterials(int rarity, bool withReverse = false) {
        if (rarity == 0 && _materials.Count > 0) {
            _materials = _materials.OrderByDescending(g => GetMaterialFuseWeight(g)).ToList();
            _materialDictionary.TryGetValue(_materials.First(), out var maxcount);
            _countFilter = maxcount._rarityCounts.Max();
            rarity = maxcount._rarityCounts.ToList().IndexOf((uint)_countFilter);
        }

        if (rarity > (int)ItemRarityKind.Legendary) {
            _materials = _materials.OrderByDescending(g => g.GetLocalizedName()).ToList();
        }
        else {
            // Ties fall through fuse weight, then total count (both descending), then name
            // ascending.
            _materials = _materials.OrderByDescending(g => RarityCountComparer(g, rarity))
                .ThenByDescending(g => GetMaterialFuseWeight(g))
                .ThenByDescending(g => SumComparer(g))
                .ThenBy(g => g.GetLocalizedName()).ToList();
        }

        // A repeated click on the same rarity toggles the reverse, and a different rarity resets
        // it. The comparison runs before _rarityFilter is updated. Calls without withReverse keep
        // the current flag.
        if (withReverse) {
            if (_rarityFilter == rarity) {
                _reverseFilter = !_reverseFilter;
            }
            else {
                _reverseFilter = false;
            }
        }

        if (_reverseFilter) {
            _materials.Reverse();
        }

        _rarityFilter = rarity;
    }

    public void SortByRarity(int rarity) {
        SortMaterials(rarity, true);
        _infiniteScroll.RebuildContent();
        RebindAll();
    }

    /// <summary>
    /// True when any rarity except the last has at least four items.
    /// </summary>
    private bool CanFuseComparer(InventoryItem item) {
        _materialDictionary.TryGetValue(item, out var count);
        for (var i = 0; i < count._rarityCounts.Length - 1; i++) {
            if (count._rarityCounts[i] / 4 >= 1) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Rarities except the last add (7 - i) * count / 4 once they reach four items, in integer
    /// math. Index 1 with 9 items adds 54 / 4 = 13, and index 2 with 4 items adds 5. This weights
    /// lower indices more.
    /// </summary>
    private int GetMaterialFuseWeight(InventoryItem item) {
        _materialDictionary.TryGetValue(item, out var count);
        var mult = 0;
        for (var i = 0; i < count._rarityCounts.Length - 1; i++) {
            if (count._rarityCounts[i] / 4 >= 1) {
                mult += (7 - i) * (int)count._rarityCounts[i] / 4;
            }
        }

        return mult;
    }

    private int SumComparer(InventoryItem item) {
        _materialDictionary.TryGetValue(item, out var count);
        var sumList = new List<int>();
        count._rarityCounts.ForEach((num => sumList.Add((int)num)));
        return sumList.Sum();
    }

    /// <summary>
    /// An out-of-range rarity gives every row 0, leaving the order to the later keys.
    /// </summary>
    private uint RarityCountComparer(InventoryItem item, int rarity) {
        if (rarity < 0 || rarity >= Enum.GetValues(typeof(ItemRarityKind)).Length) {
            return 0;
        }

        _materialDictionary.TryGetValue(item, out var count);
        return count._rarityCounts[rarity];
    }

    private void RebindOnMaterialsChanged(InventoryItems list) {
        // Changes that include any resource item are ignored as a whole.
        if (list.Items.Any(item => item.IsResource())) {
            return;
        }

        foreach (var item in list.Items) {
            if (item.Kind != ItemKind.Material) {
                continue;
            }

            // One refresh covers the whole change; the loop breaks after the first material it
            // finds.
            RefillMaterials();
            UpdateItems();
            StopAllTweens();
            RebindAll();
            break;
        }
    }

    public GameObject GetListItem(int index, int itemType, GameObject obj) {
        if (obj == null) {
            obj = Instantiate(_itemPrefab.gameObject);
        }

        var genericItem = obj.GetComponent<GenericItemListWidget>();
        // Each row's click calls SelectMaterial with that row's item.
        genericItem.Init(_materials[index], SelectMaterial);
        if (_selectedItem != null) {
            // The row matching the selection's CroppedId is highlighted with the selected rarity.
            genericItem.SetActive(_selectedItem.CroppedId == _materials[index].CroppedId, (int)_selectedItem.Rarity);
        }
        else {
            genericItem.SetActive(false, 0);
        }

        return obj;
    }

    public int GetItemCount() {
        return _materials == null ? 0 : _materials.Count;
    }

    /// <summary>
    /// All rows use one item type, so the scroll recycles one prefab kind.
    /// </summary>
    public int GetItemType(int index) {
        return 1;
    }
}

/// <summary>
/// Treats every rarity of a material as equal, so Distinct keeps the first inventory entry of each
/// CroppedId.
/// </summary>
public class InventoryItemComparer : IEqualityComparer<InventoryItem> {
    public bool Equals(InventoryItem x, InventoryItem y) {
        return x.CroppedId == y.CroppedId;
    }

    public int GetHashCode(InventoryItem obj) {
        return obj.CroppedId.GetHashCode();
    }
}
