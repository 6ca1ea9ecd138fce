/*
 * Shows one reinforcement's owner, optional hero and troop list, and lets the player send it back.
 * Open hands a MarchId to OpenWindow, and ActivateCore receives it as data, looks up the entry,
 * then either fills the widgets or goes back. The bindable getters read _heroInfo and
 * _reinforcementEntry, so both are set before binding runs.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class Garrison_ReinforcementDetailTab : AnItemsTab
{
    [SerializeField]
    TroopItem _itemPrefab = null;
    [SerializeField]
    UserInfoWidget _userInfoWidget = null;

    private HeroInfo _heroInfo;
    private ReinforcementEntry _reinforcementEntry;

    [Bindable]
    bool WithHero
    {
        get { return _heroInfo != null; }
    }

    [Bindable]
    string TotalCount
    {
        // A null entry gives null text instead of throwing.
        get { return _reinforcementEntry == null ? null : _reinforcementEntry.Army.Count.ToString(); }
    }

    [Bindable]
    AsyncSprite HeroIcon
    {
        // The avatar is only requested when a hero is present.
        get { return _heroInfo == null ? null : IconPreloader.LoadHeroAvatar(_heroInfo); }
    }

    [Bindable]
    string HeroName
    {
        get { return _heroInfo == null ? string.Empty : _heroInfo.NameInfo.Name; }
    }

    [Bindable]
    string HeroLevel
    {
        get { return _heroInfo == null ? string.Empty : _heroInfo.Level.ToString(); }
    }

    public void Open(MarchId item)
    {
        OpenWindow(item);
    }

    protected override void ActivateCore(object data)
    {
        // The cast uses as, so data of any other type reaches the lookup as null.
        _reinforcementEntry = Game.State.ReinforcementManager.GetReinforcementInfo(data as MarchId);

        if (_reinforcementEntry != null)
        {
            _heroInfo = _reinforcementEntry.HeroInfo;
            _userInfoWidget.Init(_reinforcementEntry.OwnerInfo);
            FillArmy();

            // Binding after the fields are set lets every getter see the new entry and hero.
            MakeBindReadyAndRebindAll();

        }
        else
        {
            // With no entry to show, the window is left at once instead of showing stale or empty
            // data.
            UI.Manager.Back();
        }
    }

    void FillArmy()
    {
        ClearContainer(_itemsContainer);
        // Each troop gets its own TroopItem, built with true as the second argument.
        FillItems(_itemsContainer, _itemPrefab, _reinforcementEntry.Army.Troops, (item, troop) => item.Initialize(troop, true));
    }

    public void SendBackClick()
    {
        // Uses _reinforcementEntry, which is only set by a successful activation. The reply is
        // handled in Then: on success the window goes back, otherwise the error is shown by its
        // message id.
        Rpc
            .ExpelReinforcements(_reinforcementEntry.ReinforcementId)
            .Then(res =>
            {
                if (res.Result)
                {
                    UI.Manager.Back();
                }
                else
                {
                    UI.Manager.ShowError(res.ErrorMessageId);
                }
            });
    }
}
