/*
 * Popup about one gem set in an equipment item. Show takes Data naming the item and the slot,
 * finds the gem in that slot, and counts the player's knives whose rarity is at least the gem's.
 * It then binds the gem's name, icon, rarity and that knife count. Destroy asks the server to
 * destroy the gem and steps back on success. Extract opens the purchase shop tab with the same
 * Data.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using MelteLio.StrategyX.Common.Api;

public class GemExtractContent : PopupContent
{
    public class Data
    {
        public EquipmentItem Item;
        public int GemSlot;
    }

    private Data _data;

    private ItemId _gem;
    private int _knifeCount;

    [Binding.Bindable]
    private string Name
    {
        get { return _gem.GetLocalizedName(); }
    }

    [Binding.Bindable]
    private string Count
    {
        get { return string.Format(I2.Loc.ScriptLocalization.GemExtractKnifeCount, _knifeCount); }
    }

    [Binding.Bindable]
    private UnityEngine.AsyncSprite Icon
    {
        get { return AgeOfPhoenix.Client.System.Scripts.IconPreloader.LoadIcon(_gem); }
    }

    [Binding.Bindable]
    private ItemRarityKind Rarity
    {
        get { return _gem.Rarity; }
    }

    protected override void Show(object data)
    {
        // When the UI arrives here through a backward history move, the popup closes without
        // reading the data or showing itself.
        if (Game.UI.Manager.GetHistoryDirection() == UIHistoryMoveDirection.Backward)
        {
            Game.UI.Manager.Close(this);
            return;
        }

        _data = data as Data;
        InitCard();

        base.Show(data);
    }

    private void InitCard()
    {
        GemSlot gemSlot = _data.Item.InsertedGems.FirstOrDefault(gem => gem.SlotNumber == _data.GemSlot);
        _gem = new ItemId(gemSlot.GemId.Id);

        // A knife's rarity is the last character of its item id: an id ending in "3" gives 3, and
        // a non-digit ending makes TryParse fail, giving 0.
        System.Func<string, int> getKnifeRarity = knifeName =>
        {
            string rarity = knifeName.Substring(knifeName.Length - 1);
            int r = 0;
            int.TryParse(rarity, out r);
            return r;
        };

        // Sums the stack Count of every knife whose parsed rarity is at least the gem's rarity as
        // an int. For example, with a gem rarity of 2, stacks of rarity 1 ×5, 2 ×3 and 4 ×1 give
        // 4.
        _knifeCount = Game.State.Inventory.AllItems()
            .Where(item => item.Kind == ItemKind.Knife && getKnifeRarity(item.Itemid) >= (int)_gem.Rarity)
            .Sum(item => (int) item.Count);
    }

    public void OnDestroyGemClicked()
    {
        DestroyGemRequest request = new DestroyGemRequest()
        {
            EquipmentItemUid = _data.Item.UID,
            GemSlot = _data.GemSlot
        };
        // The UI steps back only when the server acknowledges; otherwise the error is shown and
        // the popup stays open.
        Game.Rpc.DestroyGem(request).Then(ack =>
        {
            if (ack.Result)
            {
                Game.UI.Manager.Back(true);
            }
            else
            {
                Game.UI.Manager.ShowError(ack.ErrorMessageId);
            }
        });
    }

    public void OnExtractGem()
    {
        // Passes this popup's Data unchanged to the purchase shop tab.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems, 0).Open(_data);
    }
}
