/*
 * Info popup for one calendar event: Open takes a CalendarItemData and, by its kind, fills the
 * icon, title, long and short descriptions and the popup title key, then binds them. Kingdom
 * events use the boost's localized formats with its value divided by ten, monster events use fixed
 * keys, and alliance hall events build keys from the current hall state. EventInfoTimer counts
 * down to the event's finish time on each rebind.
 */
using System;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.PopupComponents;
using Binding;
using MelteLio.StrategyX.Common.Api;

public class EventInfoPopupContent : PopupContent
{
    private CalendarItemData _event;

    [Bindable]
    private AsyncSprite EventInfoSprite { get; set; }

    [Bindable]
    private string EventInfoTitle { get; set; }

    [Bindable]
    private string EventInfoDescription { get; set; }

    [Bindable]
    private string EventInfoDescriptionShort { get; set; }

    [Bindable]
    private string EventInfoTimer
    {
        get
        {
            if(_event == null)
                return string.Empty;

            TimeSpan ts;
            // FinishTime is read as ticks so it can be compared with DateTime.UtcNow.Ticks; once
            // the finish has passed the span is negative.
            var startTime = new TimeSpan(_event.FinishTime());
            ts = startTime.Subtract(new TimeSpan(DateTime.UtcNow.Ticks));

            return ts.ToTimerStr(true);
        }
    }

    public override void Open(object data = null)
    {
        CalendarItemData evt = data as CalendarItemData;
        // Anything that is not a CalendarItemData ends here without base.Open, so the popup does
        // not open.
        if(evt == null)
            return;

        _event = evt;

        // Other kinds leave the bound texts and icon as they were from any earlier Open.
        switch(evt.Kind)
        {
            case CalendarEventKind.KingdomEvent:
                SimpleBoostValue boost = _event.KingdomEventDerscriptor.Boost;
                EventInfoSprite = IconPreloader.LoadEventIcon(boost.Kind);
                // A boost value of 150 formats as 15 in both strings.
                EventInfoTitle = string.Format(boost.GetLocalizedEventDescription(), boost.Value / 10);
                EventInfoDescription = string.Format(boost.GetLocalizedDescription1(), boost.Value / 10);
                EventInfoDescriptionShort = I2.Loc.ScriptLocalization.Get("BoostEventDescShort");
                _titleText = "bonus_info";
                break;

            case CalendarEventKind.Monsters:
                EventInfoSprite = IconPreloader.LoadEventMonsterIcon(Game.Data.GetMonsterKindStr(_event.MonsterKindId));
                EventInfoTitle = I2.Loc.ScriptLocalization.Get("MonsterEventDesc");
                EventInfoDescription = I2.Loc.ScriptLocalization.Get("MonsterEventDescFull");
                EventInfoDescriptionShort = I2.Loc.ScriptLocalization.Get("MonsterEventDescShort");
                _titleText = "Invaders_Name";
                break;

            case CalendarEventKind.AllianceHallCycle:
                // The state is cast to AllianceHallState so its enum name, not its number, goes
                // into the sprite and text keys.
                EventInfoSprite = IconPreloader.LoadExternalSprite(string.Format("ah_{0}_event", (AllianceHallState)_event.CurrentAllianceHallState));
                EventInfoTitle = I2.Loc.ScriptLocalization.Get(string.Format("AH{0}Event_Name", (AllianceHallState)_event.CurrentAllianceHallState));
                EventInfoDescription = I2.Loc.ScriptLocalization.Get(string.Format("AH{0}Event_DescFull", (AllianceHallState)_event.CurrentAllianceHallState));
                EventInfoDescriptionShort = I2.Loc.ScriptLocalization.Get(string.Format("AH{0}Event_Desc", (AllianceHallState)_event.CurrentAllianceHallState));
                _titleText = "AHEvent_Name";
                break;
        }

        MakeBindReadyAndRebindAll();

        base.Open(data);
    }
}
