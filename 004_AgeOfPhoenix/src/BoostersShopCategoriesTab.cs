/*
 * Shows the boosters shop as a virtualized list of booster categories, feeding InfiniteScroll
 * through the IContentFiller members. FillBoosters builds the category list and refreshes the
 * scroll, either restoring a saved position or rebuilding from scratch. It runs on entering the
 * window moving forward and whenever the booster marker changes. _openedCategory remembers the
 * expanded kind so recycled rows start open or closed. _scrollData carries a position saved on
 * deactivation, popups or boost application into the next fill.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MelteLio.StrategyX.Common.Api;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using UnityEngine;

public class BoostersShopCategoriesTab : AnItemsTab, IContentFiller
{
    [SerializeField] private InfiniteScroll _infiniteScroll;
    [SerializeField] private BoostersShopCategoriesItem _categoryPrefab;

    private ScrollData _scrollData;

    private readonly List<BoostKind> _categories = new List<BoostKind>();

    /// <summary>
    /// Holds a BoostKind cast to int, or -1 when no category is open.
    /// </summary>
    private int _openedCategory = -1;

    public void Open()
    {
        _openedCategory = -1;
        _scrollData = null;
        OpenWindow(null);
    }

    protected override void ActivateCore(object data)
    {
        if (HistoryMovingForward)
        {
            FillBoosters();
        }
        State.Boosters.SubscribeMarkerChanged(Lifetime, _ => FillBoosters());
    }

    private void FillBoosters()
    {
        var last = 0;
        var oldCategory = -1;
        // Before rebuilding, the kind at the saved index is remembered so the position can follow
        // that kind if it moves.
        if (_scrollData != null && _categories.Count > _scrollData.scrolToIndex)
            oldCategory = (int)_categories[_scrollData.scrolToIndex];
        _categories.Clear();
        foreach (var si in Data.GetAllShopItems())
        {
            var id = new ItemId(si.Id);
            if (!si.IsEnabled)
            {
                continue;
            }
            if (id.Kind != ItemKind.Booster)
            {
                continue;
            }
            var boost = Data.GetBooster(si.Id).Value;
            var boostKind = boost.Kind;
            var boostData = State.Boosters.GetActiveBooster(boostKind);
            if (_categories.Contains(boostKind))
                continue;
            // Kinds with an active booster are inserted at the front in the order met, and the
            // rest are appended; e.g. shop order A, B(active), C, D(active) yields B, D, A, C.
            // Each kind appears once.
            if (boostData == null)
                _categories.Add(boostKind);
            else
                _categories.Insert(last++, boostKind);
        }
        if (_scrollData != null)
        {
            if (oldCategory != -1)
                _scrollData.scrolToIndex = _categories.IndexOf((BoostKind)oldCategory);
            _infiniteScroll.RefreshContent(_scrollData);
            _scrollData = null;
        }
        else
            _infiniteScroll.RebuildContent();
        _scrollData = null;
    }

    #region IContentFiller members

    public GameObject GetListItem(int index, int itemType, GameObject obj)
    {
        // obj is a recycled row when not null; otherwise a new one is made from the prefab.
        obj = obj ?? Object.Instantiate(_categoryPrefab.gameObject);

        var item = obj.GetComponent<BoostersShopCategoriesItem>();

        var categoryIndex = _categories[index];
        item.Init(index, categoryIndex, (int)categoryIndex == _openedCategory, OnCategoryClick, OnApplyBoost);
        item.gameObject.SetActive(true);

        item.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, item.GetItemSize());
        return obj;
    }

    private void OnCategoryClick(int itemIndex, BoostKind boostKind)
    {
        // Clicking the open kind closes it; any other kind becomes the only open one.
        _openedCategory = _openedCategory == (int)boostKind ? -1 : (int)boostKind;
        if (_openedCategory != -1)
            StartCoroutine(RefreshAndScroll(itemIndex));
        else
            _infiniteScroll.RefreshContent();
    }

    private IEnumerator RefreshAndScroll(int itemIndex)
    {
        _infiniteScroll.RefreshContent();
        // Waiting one frame lets the refreshed layout settle before scrolling to the row.
        yield return null;
        _infiniteScroll.ScrollToListItem(itemIndex);
    }

    private void OnApplyBoost(int itemIndex, BoostKind boostKind)
    {
        var activeBooster = State.Boosters.GetActiveBooster(boostKind);
        if (activeBooster != null)
            _scrollData = _infiniteScroll.SaveScrollPosition().ToScrollData();
        else
        {
            _scrollData = _infiniteScroll.SaveScrollPosition().ToScrollData();
            _scrollData.scrolToIndex = itemIndex;
            _scrollData.contentOffset = 0;
        }
    }

    public int GetItemCount()
    {
        return _categories.Count;
    }

    public int GetItemType(int index)
    {
        return 0;
    }

    #endregion

    protected override void DeactivateCore()
    {
        _scrollData = _infiniteScroll.SaveScrollPosition().ToScrollData();
        base.DeactivateCore();
    }


    public override void PopupWillShown()
    {
        _scrollData = _infiniteScroll.SaveScrollPosition().ToScrollData();
    }
}
