/*
 * Shows one alliance shop item on top of the generic item widget and keeps its own copy of the
 * shop item and the shop kind, which the bindable quantity, price and limit flags read. The first
 * Init picks the shop descriptor when the item has one and otherwise initialises from the bare
 * item id. It then attaches UpdateItem to the apply callback, so applying an item reloads it from
 * the shop state and inventory. Buy checks the player's points for this shop kind and opens either
 * a not-enough-points dialog or the purchase popup.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Common.Api;

public class AllianceItemWidget : GenericItemWidget
{
    private AllianceShopItem _item;
    private AllianceShopKind _shopKind;

    public AllianceItemWidget() { }

    [Binding.Bindable]
    private string Quantity => _item.Quantity.ToString();

    [Binding.Bindable]
    private bool IsLimited => _item.IsLimited;

    [Binding.Bindable]
    private string BuyPrice => _item.GetItemPrice(_shopKind).ToCommaString();

    [Binding.Bindable]
    public bool ApplyVisible => (_shopKind == AllianceShopKind.Inventory) && base.ApplyVisible;

    [Binding.Bindable(ReturnType = typeof(AllianceShopKind))]
    private System.Enum ShopKind => _shopKind;

    public void Init(AllianceShopItem item, AllianceShopKind kind, bool isNegative = false)
    {
        _item = item;
        _shopKind = kind;

        ShopItemDescriptor descriptor = item.ToShopItemDescriptor();
        if (descriptor != null)
            base.Init(descriptor, isNegative);
        else
            base.Init(new ItemId(item.ItemId), isNegative);

        // This subscribes on every Init call. UpdateItem is removed first, so a pooled widget that
        // is initialised again keeps it attached only once.
        OnApplyCallback -= UpdateItem;
        OnApplyCallback += UpdateItem;
        RebindAll();
    }

    public void UpdateItem()
    {
        // The item is fetched again by id, so the bound quantity and price come from current shop
        // state rather than the copy passed to Init.
        _item = Game.State.AllianceShop.GetShopItem(_item.ItemId);
        ulong count = Game.State.Inventory.Get(_item.ItemId);
        SetCount(count);
        RebindAll();
    }

    /// <summary>
    /// Unlike the other overload, this one neither attaches UpdateItem to the apply callback nor
    /// rebinds.
    /// </summary>
    public void Init(ShopItemDescriptor item, AllianceShopKind kind, bool isNegative = false)
    {
        _item = item.ToAllianceShopItem();
        _shopKind = kind;
        base.Init(item, isNegative);
    }

    public void Buy()
    {
        var price = _item.GetItemPrice(_shopKind);
        // The price is checked against the points of this shop kind only; for example, a price of
        // 500 with 300 points shows the dialog and stops.
        if (price > Game.State.AllianceShop.GetPoints(_shopKind))
        {
            Game.UI.OpenPopup(PopupId.OkDialogPopUp, new AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.OkContent.Data()
            {
                Content = I2.Loc.ScriptLocalization.AllianceShopNotEnoughPopUp
            });
            return;
        }

        AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.AllianceShopItemContent.Data data = new AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents.AllianceShopItemContent.Data()
        {
            item = _item,
            kind = _shopKind,
        };

        Game.UI.OpenPopup(PopupId.AllianceShopItemPopup, data);
    }
}
