/*
 * Renames the player's city, either with a typed name or with a server-generated random one, using
 * a rename card from the inventory. Show subscribes to inventory changes for the popup's lifetime,
 * sets up the card widget and fills the input with the current city name. The card widget's apply
 * action calls Rename, which takes one of three paths. It closes when the name is unchanged, sends
 * the random name's indices when the input still equals the last random name, and otherwise checks
 * the length and sends the typed name. On success the cached city name is updated, the popup
 * closes and the optional close callback runs.
 */
#region

using System;
using System.Linq;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.Events;

#endregion

/// <summary>
/// CityChangeNameContent
/// </summary>
public class CityChangeNameContent : PopupContent
{
    public class Data
    {
        public UnityAction OnCloseEvent;
    }

    [SerializeField] private GenericItemWidget RenameCityItem;

    private InventoryItem _item;
    private Data _data;
    /// <summary>
    /// Set only by ButtonClick_RandomName; Rename reads its name indices when the input matches
    /// _randomName.
    /// </summary>
    private RandomNameResponse _randomNameData;
    /// <summary>
    /// The last random name shown, with first and last parts joined by a space; it tells Rename
    /// whether the player kept it unedited.
    /// </summary>
    private string _randomName;

    [Bindable]
    public string NameInput { get; set; }

    protected override void Show(object data)
    {
        _data = data as Data;
        State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, OnInventoryChanged_UpdateState);
        InitCard();
        NameInput = State.StartUserInfo.CityName;
        MakeBindReadyAndRebindAll();
        base.Show(data);
    }

    private void InitCard()
    {
        _item = State.Inventory.GetEx(ItemKind.CardChangeCityName.ToString());
        RenameCityItem.Init(_item, false);
        RenameCityItem.ApplyAction = itemId => { Rename(); };
        // The buy option is shown only when the player owns no rename card.
        RenameCityItem.BuyVisible = _item.Count == 0;
        RenameCityItem.MakeBindReadyAndRebindAll();
    }

    private void OnInventoryChanged_UpdateState(InventoryItems items)
    {
        // The card widget is rebuilt only when the change touches the rename card.
        if (items.Items.Any(item => item.Kind == ItemKind.CardChangeCityName ||
                                    item.Kind == ItemKind.CardChangeCityName))
        {
            InitCard();
        }
    }

    public void ButtonClick_RandomName()
    {
        Rpc.GetRandomNameData(new GetRandomNameDataRequest {ApplyChangesTo = ApplyNameChangesTo.ToCity}).Then(res =>
        {
            _randomNameData = res;
            _randomName = $"{_randomNameData.FirstName.Content} {_randomNameData.LastName.Content}";
            NameInput = _randomName;
            // Setting the property does not refresh the bound input on its own, so the change is
            // announced explicitly.
            RaisePropertyChanged("NameInput");
        });
    }

    private void Rename()
    {
        // Only leading and trailing spaces are stripped, so "  Rome " becomes "Rome" before the
        // comparisons and the length check.
        NameInput = NameInput.Trim(' ');

        if (NameInput.Trim() == State.StartUserInfo.CityName.Trim())
        {
            CloseSelf();
            _data?.OnCloseEvent?.Invoke();
            return;
        }

        // The random-name request sends name indices, not text, and skips the 4 to 15 character
        // check below.
        if (NameInput == _randomName)
        {
            var req = new ApplyRandomNameChanges
            {
                ApplyTo = ApplyNameChangesTo.ToCity,
                FirstName = _randomNameData.FirstName.NameIndex,
                LastName = _randomNameData.LastName.NameIndex
            };

            Rpc.ChangeNameData(req).Then(ans =>
            {
                if (ans.Result)
                {
                    State.StartUserInfo.CityName = NameInput;
                    CloseSelf();
                    _data?.OnCloseEvent?.Invoke();
                }
                else
                    UI.Manager.ShowError(ans.ErrorMessageId);
            });
            return;
        }

        // The limit counts characters after trimming: "Rome" (4) passes, while "Ur" (2) or a
        // 16-character name shows the length error.
        if (NameInput.Length < 4 || NameInput.Length > 15)
        {
            UI.Manager.ShowError(ScriptLocalization.Error_length_name);
            return;
        }

        var request = new ChangeNameRequest {Name = NameInput};

        Rpc.ChangeCityName(request).Then(ans =>
        {
            if (ans.Result)
            {
                State.StartUserInfo.CityName = NameInput;
                CloseSelf();
                _data?.OnCloseEvent?.Invoke();
            }
            else
                UI.Manager.ShowError(ans.ErrorMessageId);
        });
    }
}
