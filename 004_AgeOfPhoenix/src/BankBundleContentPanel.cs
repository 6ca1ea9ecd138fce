/*
 * Lists a loot bag's items as generic item widgets and lets the player toggle an item's name
 * preview by clicking it.
 */
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.WindowComponents;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class BankBundleContentPanel : AnItemsPanel
{
    [SerializeField]
    GenericItemWidget _itemPrefab;

    GenericItemWidget _previewedWidget;
    LootBag _lootBag;

    public void Initialize(LootBag lootBag)
    {
        _lootBag = lootBag;
        MakeBindReadyAndRebindAll();

        // A null bag still rebinds, but no item widgets are refilled.
        if (lootBag != null)
        {
            RefillItems<GenericItemWidget, InventoryItem>(_itemPrefab, lootBag.Items, SetItemWidget);
        }
    }

    private void SetItemWidget(GenericItemWidget widget, InventoryItem slot)
    {
        widget.Init(slot);
        // The previously clicked widget takes the clicked widget's state from before its toggle,
        // so opening a new preview closes the old one. Clicking the same widget twice just toggles
        // it.
        widget.Click += () =>
        {
            if (_previewedWidget != null)
            {
                _previewedWidget.IsNamePreviewOpened = widget.IsNamePreviewOpened;
            }

            widget.IsNamePreviewOpened = !widget.IsNamePreviewOpened;
            _previewedWidget = widget;
        };
    }
}
