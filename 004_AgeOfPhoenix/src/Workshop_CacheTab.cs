/*
 * Lists the player's gems, either to browse their info or to pick one for a socket of a chosen
 * equipment item. Passing a Data object puts the tab in insert mode; activating without one gives
 * info mode. Renew rebuilds the widgets from the inventory, and it runs again whenever an
 * inventory change involves a gem. SetupItem then wires each widget's click to a gem info popup,
 * which also gets the insert callback in insert mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

public class Workshop_CacheTab : AnItemsTab
{
    public class Data
    {
        public UnityAction<GemId> InsertAction;
        public ItemRarityKind MaxGemRarity;
        public EquipmentItem InsertionTargetItem;
    }

    [SerializeField]
    protected GenericItemWidget _itemPrefab;

    protected CacheTabState _state;
    protected Data _tabData;

    /// <summary>
    /// Both warnings follow the same test, so they appear together in insert mode only.
    /// </summary>
    [Binding.Bindable]
    protected bool ShowMaxGemWarning
    {
        get { return _state == CacheTabState.InsertingGem; }
    }

    [Binding.Bindable]
    protected bool ShowDuplicatesWarning
    {
        get { return _state == CacheTabState.InsertingGem; }
    }

    [Binding.Bindable]
    protected bool HaveItems { get; set; }

    public void OpenForInsert(Data openData)
    {
        OpenWindow(openData);
    }

    protected override void ActivateCore(object data)
    {
        _tabData = data as Data;
        // Any data that is not a Data instance also yields info mode.
        _state = _tabData == null ? CacheTabState.Info : CacheTabState.InsertingGem;

        Game.State.Inventory.OnListenInventoryChanged(Lifetime, OnEquipmentChanged);
        Renew();
    }

    protected virtual void Renew()
    {
        ClearContainer(_itemsContainer);
        var gems = Game.State.Inventory.GetGems();
        // The flag counts every gem in the inventory, taken before the insert-mode filter below
        // removes any.
        HaveItems = gems.Count != 0;

        switch (_state)
        {
            case CacheTabState.Info:
                gems = gems.OrderByDescending(g => g.Rarity).ThenByDescending(g => g.Count).ThenBy(g => g.CroppedId).ToList();
                break;
            case CacheTabState.InsertingGem:
                // Insert mode keeps only gems at or below the allowed rarity. It then drops every
                // gem whose cropped id matches a gem already in the target item.
                gems = gems.Where(g => g.Rarity <= _tabData.MaxGemRarity).OrderByDescending(g => g.Rarity)
                    .ThenBy(g => g.CroppedId).ToList();
                for (var i = 0; i < _tabData.InsertionTargetItem.InsertedGems.Count; i++)
                {
                    for (var j = 0; j < gems.Count; j++)
                    {
                        if (new ItemId(_tabData.InsertionTargetItem.InsertedGems[i].GemId.Id).CroppedId == gems[j].CroppedId)
                        {
                            gems.Remove(gems[j]);
                            // Removing gems[j] moves the next gem into slot j. For [g1, g2, g3]
                            // with g2 and g3 both matching, skipping this step would leave g3
                            // unchecked.
                            j--;
                        }
                    }
                }
                break;
            default:
                break;
        }

        FillItems(_itemsContainer, _itemPrefab, gems, SetupItem);

        ResetScrollPosition(true);
        MakeBindReadyAndRebindAll();
    }

    protected void OnEquipmentChanged(InventoryItems items)
    {
        // Inventory changes with no gems leave the list as it is.
        if (items.Items.Any(x => x.Kind == ItemKind.Gem))
        {
            Renew();
        }
    }

    protected virtual void SetupItem(GenericItemWidget widget, InventoryItem item)
    {
        widget.Init(item, false);

        switch (_state)
        {
            case CacheTabState.Info:
                widget.Click += () => ShowGemInfo(item);
                break;
            case CacheTabState.InsertingGem:
                // In insert mode the popup gets the caller's InsertAction, so the chosen gem can
                // be inserted from there.
                widget.Click += () => Game.UI.OpenPopup(PopupId.GemInfoPopUp, new GemInfoContent.GemInfoData {Gem = item, InsertAction = _tabData.InsertAction});
                break;
            default:
                break;
        }
    }

    protected void ShowGemInfo(InventoryItem item)
    {
        Game.UI.Manager.OpenPopup(PopupId.GemInfoPopUp, new GemInfoContent.GemInfoData {Gem = item});
    }

    protected override void OnClose()
    {
        // Widgets are destroyed on close; the next activation rebuilds them through Renew.
        ClearContainer(_itemsContainer);
    }
}
