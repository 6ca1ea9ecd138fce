/*
 * Renames the player's alliance, gated by a rename card shown through RenameAllianceItem, whose
 * apply action calls Rename. Show subscribes to inventory changes for the popup's lifetime and
 * sets up the card. It also loads the current tag and name both as editable input and as the old
 * values. Rename validates the input and closes without a request when nothing changed. Otherwise
 * it sends the new name and tag and refreshes the alliance info on success.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using ChangeAllianceNameRequest = MelteLio.StrategyX.Common.Api.AllianceName;

public class AllianceChangeNameContent : PopupContent
{
    [SerializeField] private GenericItemWidget RenameAllianceItem;

    private InventoryItem _item;

    private string _tagInput = string.Empty;
    private string _nameInput = string.Empty;

    private string _oldTag = string.Empty;
    private string _oldName = string.Empty;

    [Bindable]
    public string TagInput
    {
        get { return _tagInput; }
        set { _tagInput = value; }
    }
    [Bindable]
    public string NameInput
    {
        get { return _nameInput; }
        set { _nameInput = value; }
    }
    
    protected override void Show(object data)
    {
        Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);

        InitCard();

        var banner = State.AlliancesManager.UserAllianceInfo;

        _oldTag = _tagInput = banner.AllianceTag;
        _oldName = _nameInput = banner.AllianceName;

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    private void InitCard()
    {
        _item = Game.State.Inventory.GetEx(ItemKind.CardChangeAllianceName.ToString());
        var shopitem = Game.Data.GetShopItemById(_item.CroppedId);
        RenameAllianceItem.Init(shopitem, true);
        RenameAllianceItem.ApplyAction = delegate (ItemId itemId)
        {
            Rename();
        };

        // The buy option is shown only when the player owns none of the card.
        RenameAllianceItem.BuyVisible = _item.Count == 0;

        RenameAllianceItem.MakeBindReadyAndRebindAll();
    }


    void OnInventoryChanged_UpdateState(InventoryItems items)
    {
        if (items.Items.Any(item => item.Kind == ItemKind.Gem || item.Kind == ItemKind.CardChangeAllianceName))
        {
            InitCard();
        }
        
        // Rebinds on every inventory change, even when the card is not refreshed.
        RebindAll();
    }

    private void Rename()
    {
        // The inputs go in by reference, so the check may rewrite them; a failed check rebinds to
        // show the current values and keeps the popup open.
        if (!State.AlliancesManager.CheckAllianceData(ref _nameInput, ref _tagInput))
        {
            RebindAll();
            return;
        }

        // Tag and name are compared after trimming, so a tag of "ABC " against a stored "ABC"
        // counts as unchanged.
        if (_oldTag.Trim() == _tagInput.Trim() && _oldName.Trim() == _nameInput.Trim())
        {
            CloseSelf();
            return;
        }

        // The request carries the inputs as typed, not trimmed.
        Game.Rpc.ChangeAllianceName(new ChangeAllianceNameRequest()
        {
            Name = NameInput,
            Tag = TagInput
        }).Then(req =>
        {
            if (req.Result)
            {
                State.AlliancesManager.UpdateMyAllianceInfo();
                CloseSelf();
            }
        });
    }
}
