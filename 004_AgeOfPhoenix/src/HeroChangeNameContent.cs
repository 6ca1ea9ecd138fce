/*
 * Popup for renaming the player's hero. Show subscribes to inventory changes, sets up the
 * rename-card widget, fills the input with the current hero name and binds. The random-name button
 * fetches name parts from the server and puts the joined name in the input. Applying the card
 * trims and checks the input, then sends either the random name's part indexes or the free text.
 * The popup closes on success and shows the server's error on failure.
 */
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Utils;
using UnityEngine;

public class HeroChangeNameContent : PopupContent
{
    [SerializeField]
    private GenericItemWidget RenameHeroItem;

    private InventoryItem _item;
    private RandomNameResponse _randomNameData;
    private string _randomName;

    [Binding.Bindable]
    public string NameInput { get; set; }

    protected override void Show(object data)
    {
        // The change handler is registered against the popup's LifetimeDefinition.Lifetime.
        Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);

        InitCard();

        NameInput = Game.State.Hero.HeroInfo.NameInfo.Name;

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }
    
    private void InitCard()
    {
        // The rename card is fetched by its ItemKind name. The buy option shows when its count is
        // 0, and ApplyAction ignores the item id and calls Rename.
        _item = Game.State.Inventory.GetEx(ItemKind.CardChangeHeroName.ToString());

        RenameHeroItem.Init(_item);
        RenameHeroItem.ApplyAction = itemId => Rename();
        RenameHeroItem.BuyVisible = _item.Count == 0;
        RenameHeroItem.MakeBindReadyAndRebindAll();
    }
    
    private void OnInventoryChanged_UpdateState(InventoryItems items)
    {
        // A change touching hero or city name cards refreshes the widget, so its count and buy
        // visibility follow the inventory.
        if (items.Items.Any(item => item.Kind == ItemKind.CardChangeHeroName || item.Kind == ItemKind.CardChangeCityName))
        {
            InitCard();
        }
    }

    public void ButtonClick_RandomName()
    {
        ApplyNameChangesTo opt = ApplyNameChangesTo.ToHero;
        
        GetRandomNameDataRequest request = new GetRandomNameDataRequest()
        {
            ApplyChangesTo = opt
        };

        Game.Rpc.GetRandomNameData(request).Then(res =>
        {
            _randomNameData = res;
            // An empty particle joins the parts with one space: "Ann", "" and "Lee" give "Ann
            // Lee", while the particle "of" gives "Ann of Lee".
            string particle = res.Particle.Content.IsNullOrEmpty() ? " " : string.Format(" {0} ", _randomNameData.Particle.Content);
            _randomName = string.Format("{0}{1}{2}", _randomNameData.FirstName.Content, particle
                , _randomNameData.LastName.Content);

            NameInput = _randomName;
            // Raised by hand because setting the auto-property does not notify the binding by
            // itself.
            RaisePropertyChanged("NameInput");
        });
    }

    private void Rename()
    {
        // Only spaces are cut from the ends here. An input equal to the current name closes the
        // popup without any server call.
        NameInput = NameInput.Trim(new char[] { ' ' });
        if (NameInput.Trim() == Game.State.Hero.HeroInfo.NameInfo.Name.Trim())
        {
            CloseSelf();
            return;
        }

        // After trimming, the length must be 4 to 15 inclusive: "Bob" (3) is rejected and "Robert"
        // (6) passes.
        if (NameInput.Length < 4 || NameInput.Length > 15)
        {
            Game.UI.Manager.ShowError(ScriptLocalization.Error_length_name);
            return;
        }

        // An exact match with the last generated random name sends its part indexes through
        // ChangeNameData; any edit falls through to the free-text request.
        if (NameInput == _randomName)
        {
            ApplyRandomNameChanges changes = new ApplyRandomNameChanges()
            {
                ApplyTo = ApplyNameChangesTo.ToHero,
                FirstName = _randomNameData.FirstName.NameIndex,
                Particle = _randomNameData.Particle.NameIndex,
                LastName = _randomNameData.LastName.NameIndex
            };

            Game.Rpc.ChangeNameData(changes).Then(ans =>
            {
                if (ans.Result)
                {
                    CloseSelf();
                }
                else
                {
                    Game.UI.Manager.ShowError(ans.ErrorMessageId);
                }
            });

            return;
        }

        ChangeNameRequest request = new ChangeNameRequest()
        {
            Name = NameInput
        };

        Game.Rpc.ChangeHeroName(request).Then(ans =>
        {
            if (ans.Result)
            {
                CloseSelf();
            }
            else
            {
                Game.UI.Manager.ShowError(ans.ErrorMessageId);
            }
        });
    }
}
