/*
 * Provides the row widget used by both alliance help lists, and the tab that lists the player's
 * own building and research work that can be helped. A row is built either from an
 * AllianceHelpEntry, an existing request whose owner decides _isMy, or from a running TimerInfo
 * the player has not yet asked about, in which case _help stays null. _isMy and _help together
 * choose which of the ask, help and boost buttons show. The tab rebuilds its rows from the live
 * timers and the player's help list whenever the alliance manager reports a change to the player's
 * helps.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using I2.Loc;


public class Alliance_HelpUpgradeItem : APropertyBindableBehaviour
{
    string _title = string.Empty;
    string _descr = string.Empty;

    bool _isMy;

    AllianceHelpEntry _help;

    TimerInfo _timerInfo;

    /// <summary>
    /// Chooses between the building and research texts; when false, _research must be set.
    /// </summary>
    bool isBuilding = true;

    BuildingWithLevel _building;
    ResearchWithLevel _research;

    /// <summary>
    /// Read by the help-all button of the other help tab to send one help per row.
    /// </summary>
    public AllianceHelpId HelpId;

    [Bindable]
    string Name { get { return _title; } }

    [Bindable]
    string Description { get { return _descr; } }

    [Bindable]
    float HelpProgress { get { return _help == null ? 0 : (float)_help.CurrentAmountOfHelps / _help.MaxNumberOfHelps; } }

    [Bindable]
    string ProgressText { get { return _help == null ? ScriptLocalization.Al_WaitForHelp : string.Format("{0}/{1}", _help.CurrentAmountOfHelps, _help.MaxNumberOfHelps); } }

    [Bindable]
    bool ShowBoostButton { get { return _isMy && _help != null; } }

    [Bindable]
    bool ShowHelpButton { get { return !_isMy; } }

    [Bindable]
    bool ShowAskHelpButton { get { return _isMy && _help == null; } }

    public void Init(AllianceHelpEntry help, TimerId timerId = null)
    {
        _isMy = help.HelpId.UserId.Id == Game.State.StartUserInfo.UserId.Id;
        _help = help;
        HelpId = help.HelpId;

        // An entry without a building is treated as a research entry.
        isBuilding = _help.Building != null;

        _building = _help.Building;
        _research = _help.Research;

        // The timer is looked up only when an id is given, and BoostClick needs it to pass a timer
        // id.
        if (timerId != null)
        {
            _timerInfo = Game.Timers.GetTimerInfo(timerId);
        }
        SetLocalizedText();
        MakeBindReadyAndRebindAll();
    }

    public void Init(TimerInfo timerInfo)
    {
        _isMy = true;
        _help = null;
        _timerInfo = timerInfo;

        // Any timer kind other than BuildTimer is treated as research, so callers pass only building
        // or research timers.
        isBuilding = timerInfo.TimerKind == TimerKind.BuildTimer;

        if (isBuilding)
        {
            // A building timer is matched to its city cell, while research always uses the lab's
            // active research rather than the timer id.
            var cell = Game.State.City.GetCellWithTimer(timerInfo.Id);

            _building = cell.Building;
        }
        else
        {
            var info = Game.State.ResearchLab.ActiveResearch;

            _research = info.Research;
        }

        SetLocalizedText();

        MakeBindReadyAndRebindAll();
    }

    void SetLocalizedText()
    {
        if (_isMy)
        {
            _title = isBuilding ? ScriptLocalization.Al_Help_Building_Process_Title : ScriptLocalization.Al_Help_Research_Process_Title;

            _descr = isBuilding ? ScriptLocalization.Al_Help_Building_Process : ScriptLocalization.Al_Help_Research_Process;

            if (isBuilding)
            {
                // The level shown is one above the stored level; for example, a building stored at
                // level 4 is described as reaching level 5.
                _descr = string.Format(_descr,
                    _building.BuildingType.GetLocalizedName(),
                    (_building.Level + 1));
            }
            else
            {
                var des = Game.Data.GetDescriptorForResearch(_research.ResearchId);
                _descr = string.Format(_descr,
                    des.GetLocalizedName(),
                    (_research.Level + 1));
            }
        }
        else
        {
            // For other players' requests the title is the requester's name read from the entry,
            // so this branch needs _help set.
            _title = _help.UserName;

            _descr = isBuilding ? ScriptLocalization.Al_Help_Building : ScriptLocalization.Al_Help_Research;

            if (isBuilding)
            {
                _descr = string.Format(_descr,
                    _building.BuildingType.GetLocalizedName(),
                    (_building.Level + 1));
            }
            else
            {
                var des = Game.Data.GetDescriptorForResearch(_research.ResearchId);
                _descr = string.Format(_descr,
                    des.GetLocalizedName(),
                    (_research.Level + 1));
            }
        }
    }

    public void AskHelpClick()
    {
        if (_isMy)
        {
            // Asking uses the timer id, so it does nothing for other players' rows.
            Game.Rpc.RequestAllianceHelp(_timerInfo.Id);
        }
    }

    public void HelpClick()
    {
        Game.Rpc.HelpAllianceMember(_help.HelpId)
            .Then((res) => { if (res.Result)Destroy(gameObject); });
    }

    public void BoostClick()
    {
        // Without a timer the shop tab is opened with null instead of a timer id.
        Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(_timerInfo == null ? null : (object)_timerInfo.Id);
    }
}

public class Alliance_HelpMeUpgradeTab : AnItemsTab
{
    [SerializeField]
    Alliance_HelpUpgradeItem _itemPrefab;

    [Bindable]
    bool HaveRequests { get; set; }

    public override void Open()
    {
        OpenWindow();
    }

    protected override void ActivateCore(object data)
    {
        // The argument is never read, so null is passed for the first fill.
        FillHelpList(null);
        Game.State.AlliancesManager.SubscribeOnMyHelpChanged(Lifetime, FillHelpList);
        MakeBindReadyAndRebindAll();
    }

    void FillHelpList(MyAllianceHelpEntry myAllianceHelpEntry)
    {
        ClearContainer(_itemsContainer);

        // Only build and research timers with time left are candidates for new requests.
        var timers = Game.Timers.GetAllTimers().Where(t => t.SecondsToFinish(Game.TimeSource.Now) > 0 && (t.TimerKind == TimerKind.BuildTimer || t.TimerKind == TimerKind.ResearchTimer)).ToArray();

        // HaveRequests is true for any running timer, even if CanAskForHelp rejects every one and
        // no row is added.
        HaveRequests = timers.Any();
        if (timers.Any())
        {
            foreach (var timerInfo in timers)
            {
                if (Game.State.AlliancesManager.CanAskForHelp(timerInfo.Id))
                {
                    var item = this.SpawnWidget(_itemsContainer, _itemPrefab, true);
                    item.Init(timerInfo);
                }
            }
        }

        foreach (var help in Game.State.AlliancesManager.MyHelpsList.AllianceHelps)
        {
            // Existing requests are listed only while their timer is still known to the timer
            // service.
            if (help.TimerId == null)
            {
                continue;
            }

            if (Game.Timers.GetTimerInfo(help.TimerId) == null)
            {
                continue;
            }

            var item = this.SpawnWidget(_itemsContainer, _itemPrefab, true);
            item.Init(help.AllianceHelpEntry, help.TimerId);
        }

        RebindAll();
    }

}
