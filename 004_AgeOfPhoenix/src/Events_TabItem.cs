/*
 * Displays one ladder row. Name, participant type and icon come from the ladder descriptor, while
 * the timer and status texts come from the time group passed to Init. Init must run before
 * binding, since every property reads the stored ladder data. The details click asks the server
 * for the player's league and opens the info tab.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;

public class Events_TabItem : APropertyBindableBehaviour
{
    LadderId _ladderid;
    LadderTimeKind _timeKind;
    CalendarItemData _calendarItem;

    [Bindable] string EventName => _ladderid.DescriptorId.GoalKind.GetLocalizedName();
    [Bindable] string EventType => _ladderid.DescriptorId.ParticipantKind.GetLocalizedName();
    [Bindable] AsyncSprite EventIcon => IconPreloader.LoadEventIcon(_ladderid.DescriptorId.GoalKind);
    [Bindable] string Timer => GetTimerText();
    [Bindable] string CompetitionText => _timeKind.GetLocalizedDesc();
    [Bindable] string ProgressText => _timeKind.GetLocalizedName();
    [Bindable] bool ShowTimer => _timeKind != LadderTimeKind.EndedLadder;
    [Bindable(ReturnType = typeof(LadderParticipantKind))] System.Enum TaskType => _ladderid.DescriptorId.ParticipantKind;
    [Bindable(ReturnType = typeof(LadderTimeKind))] System.Enum TaskProgressKind => _timeKind;

    public void Init(CalendarItemData calendarItem, LadderTimeKind timeKind)
    {
        _calendarItem = calendarItem;
        _ladderid = calendarItem.LadderId;
        _timeKind = timeKind;
        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Upcoming ladders count down to their start and active ones to their finish. Ended ladders
    /// show the finish time itself, which matches ShowTimer being false only for ended ladders.
    /// </summary>
    string GetTimerText()
    {
        if(_timeKind == LadderTimeKind.UpcomingLadder)
        {
            return (new TimeSpan(_calendarItem.StartTimeUtcTicks).Subtract(new TimeSpan(DateTime.UtcNow.Ticks))).ToTimerStr(true);
        }
        else if(_timeKind == LadderTimeKind.ActiveLadder)
        {
            return (new TimeSpan(_calendarItem.FinishTime()).Subtract(new TimeSpan(DateTime.UtcNow.Ticks))).ToTimerStr(true);
        }

        return _calendarItem.FinishTime().ToHourMinutString();
    }

    public void ShowDetailClick()
    {
        // The tab opens only when both the response and its ladder info are present; otherwise the
        // click does nothing.
        Rpc.GetMyLadderLeague(_ladderid).Then(info => {
            if(info != null && info.LadderInfo != null)
                Game.UI.GetTab<Events_TaskInfoTab>(WindowId.EventInfo, 0).Open(info);
        });

    }
}
