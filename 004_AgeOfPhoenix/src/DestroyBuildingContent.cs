/*
 * Popup for removing a city building, opened with its CityCellId. Show validates the building's
 * requirements at its current level to get a time cost, shown halved, and binds the owned count of
 * delete cards. The player either destroys at once using a card, buying one first when none are
 * held, or starts a timed deconstruction on the server.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;

public class DestroyBuildingContent : PopupContent
{
    private CityCellId _cellId;
    private ValidationResult _validationResult;
    private ItemId _card;

    [Bindable]
    private string TimeCost
    {
        // Shows half the validated time; e.g. a 3600 second result is shown as the time string for
        // 1800 seconds.
        get { return _validationResult == null ? string.Empty : (_validationResult.TimeInSecs / 2).ToTimeString(false); }
    }

    [Bindable]
    private AsyncSprite BoostIcon
    {
        get { return IconPreloader.LoadIcon(_card); }
    }

    [Bindable]
    private string CardHaveCount
    {
        get { return I2.Loc.ScriptLocalization.YouHave_Hint + " x" + Game.State.Inventory.Get(_card.Str); }
    }

    protected override void Show(object data)
    {
        _cellId = (CityCellId)data;
        // With no cell id the popup returns before base.Show and binds nothing.
        if(_cellId == null)
            return;

        BuildingWithLevel building = Game.State.City.GetCell(_cellId).Building;

        _validationResult = Game.RequirementsManager.ValidateBuildingRequirements(
            building.BuildingType, building.Level, Game.TimeSource.Now);

        _card = ItemId.Make(ItemKind.CardDeleteBuilding);

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public void DestryImmediate()
    {
        InventoryItem invenCard = Game.State.Inventory.GetEx(ItemKind.CardDeleteBuilding.ToString());
        if(invenCard.Count == 0)
        {
            // The purchase callback goes on to the immediate destroy, so buying a card leads
            // straight into it.
            Game.UI.OpenPopup(PopupId.BuyCardPopup, new BuyCardContent.Data { itemKind = invenCard.Kind, OnBuyAction = () => DestroyBuildingWithCard() });
            return;
        }

        DestroyBuildingWithCard();
    }

    private void DestroyBuildingWithCard()
    {
        Game.Rpc.DestroyBuildingImmediately(_cellId).Then(res =>
        {
            if(res.Result)
                Game.UI.Manager.CloseAll();
        });
    }

    public void DestroyInTime()
    {
        Game.Rpc.DeconstructBuilding(_cellId).Then(res =>
        {
            if(!res.Result)
            {
                if(res.ErrorMessageId == ErrorMessageId.BuildQueueIsNotEmpty)
                    Game.UI.OpenPopup(PopupId.UpgradingInProcessPopup);
                else
                    Game.UI.Manager.ShowError(res.ErrorMessageId);
            }
            else
                CloseSelf();
        });
    }
}
