/*
 * Shows one calendar event row, choosing the icon, name, description and boost text by the event's
 * kind. Assigning CalendarEvent stores the data and rebinds. It must be set before binding reads
 * the properties, since each one dereferences the stored event. A click opens the event info popup
 * with the same data.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts;

public class Events_TabBoostItem : APropertyBindableBehaviour
{
    CalendarItemData _calendarEvent;

    [Bindable] AsyncSprite EventIcon => GetIcon();

    /// <summary>
    /// Only kingdom events show a signed boost value; every other kind shows an empty string.
    /// </summary>
    [Bindable] string EventPercent => _calendarEvent.Kind == CalendarEventKind.KingdomEvent ? _calendarEvent.KingdomEventDerscriptor.Boost.GetSignStringValue() : string.Empty;

    [Bindable] string EventName => GetName();

    [Bindable] string EventDescription => GetDescription();

    /// <summary>
    /// The remaining time is the event's finish ticks minus the current UTC ticks, formatted by
    /// ToTimerStr.
    /// </summary>
    [Bindable] string EventTimer => new TimeSpan(_calendarEvent.FinishTime()).Subtract(new TimeSpan(DateTime.UtcNow.Ticks)).ToTimerStr(true);

    [Bindable(ReturnType = typeof(CalendarEventKind))]
    System.Enum EventKind => _calendarEvent.Kind;

    public CalendarItemData CalendarEvent
    {
        set
        {
            _calendarEvent = value;
            MakeBindReadyAndRebindAll();
        }
    }

    public void OnItemClick_ShowEventInfo()
    {
        Game.UI.OpenPopup(PopupId.EventInfoPopup, _calendarEvent);
    }

    /// <summary>
    /// Alliance hall keys are built from the enum name of the current hall state, so a state named
    /// X reads the key AHXEvent_Name; kinds without a case get an empty name.
    /// </summary>
    string GetName() {
        switch (_calendarEvent.Kind)
        {
            case CalendarEventKind.KingdomEvent:
                return I2.Loc.ScriptLocalization.Get("BoostEventDescShort");
            case CalendarEventKind.Monsters:
                return I2.Loc.ScriptLocalization.Get("MonsterEventDescShort");
            case CalendarEventKind.AllianceHallCycle:
                return I2.Loc.ScriptLocalization.Get($"AH{(AllianceHallState)_calendarEvent.CurrentAllianceHallState}Event_Name");
            default:
                return string.Empty;
        }
    }

    string GetDescription()
    {
        switch (_calendarEvent.Kind)
        {
            case CalendarEventKind.KingdomEvent:
                return _calendarEvent.KingdomEventDerscriptor.Boost.GetLocalizedName();
            case CalendarEventKind.Monsters:
                return I2.Loc.ScriptLocalization.Get("MonsterEventDesc");
            case CalendarEventKind.AllianceHallCycle:
                return I2.Loc.ScriptLocalization.Get($"AH{(AllianceHallState)_calendarEvent.CurrentAllianceHallState}Event_Desc");
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Kinds without a case return null, leaving the binding with no icon source.
    /// </summary>
    AsyncSprite GetIcon()
    {
        switch (_calendarEvent.Kind)
        {
            case CalendarEventKind.KingdomEvent:
                return IconPreloader.LoadEventIcon(_calendarEvent.KingdomEventDerscriptor.Boost.Kind);
            case CalendarEventKind.Monsters:
                return IconPreloader.LoadEventMonsterIcon(Game.Data.GetMonsterKindStr(_calendarEvent.MonsterKindId));
            case CalendarEventKind.AllianceHallCycle:
                return IconPreloader.LoadExternalSprite($"ah_{(AllianceHallState)_calendarEvent.CurrentAllianceHallState}_event");
            default:
                return null;
        }
    }
}
