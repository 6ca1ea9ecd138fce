/*
 * Shows the current beast training: whether any is queued, plus the amount and icon of the first
 * training entry with a non-zero amount. A countdown timer is also shown. For the tab's lifetime,
 * finished beast-training timers and army changes re-initialise the timer and rebind the view.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core.Timers;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using UnityEngine;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using MelteLio.StrategyX.Common.Api;

public class Menagerie_TrainingTab : ATab
{
    [SerializeField]
    private TimerWidget _timer;

    [Binding.Bindable]
    public bool HasTrainings
    {
        get
        {
            return !Game.State.UserArmy.IsBeastsTrainQueueEmpty();
        }
    }

    [Binding.Bindable]
    public string Count
    {
        get
        {
            // Shows "0" when the train queue is empty.
            return string.Format(I2.Loc.ScriptLocalization.in_training, HasTrainings
                ? Game.State.UserArmy.BeastTraining.First(troop => troop.Amount != 0).Amount.ToResourceString()
                : "0");
        }
    }

    [Binding.Bindable]
    public AsyncSprite Skin
    {
        get
        {
            // Uses the same first non-zero entry as Count, so the icon and the amount refer to one
            // unit type.
            return HasTrainings ? Game.State.UserArmy.BeastTraining.First(t => t.Amount != 0).CombatUnitType.LoadIcon() : null;
        }
    }

    /// <summary>
    /// Opens only when the city has a Menagerie; the cell of its highest-level copy is passed as
    /// the window data.
    /// </summary>
    public override void Open()
    {
        var cellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Menagerie);
        if (cellId == null)
        {
            return;
        }

        OpenWindow(cellId);
    }

    protected override void ActivateCore(object data)
    {
        SetupTimer();

        Timers.ListenTimerChange(Lifetime, onTimerChanged_RebindAll);
        Game.State.UserArmy.ListenArmyChange(Lifetime, OnArmyStateChanged_RebindAll);
        MakeBindReadyAndRebindAll();
    }

    private void onTimerChanged_RebindAll(TimerId timerId,
        TimerManager.TimerAction action)
    {
        // Reacts only to finished timers. The null check covers timers for which no info is
        // returned.
        if (action == TimerManager.TimerAction.Finished)
        {
            var t = Timers.GetTimerInfo(timerId);
            if (t != null && t.TimerKind == TimerKind.BeastsTrainTimer)
            {
                SetupTimer();
                RebindAll();
            }
        }
    }

    private void OnArmyStateChanged_RebindAll(CityArmyChangedNotification notification)
    {
        SetupTimer();
        RebindAll();
    }

    private void SetupTimer()
    {
        // The timer is initialised only while training exists; otherwise it is left as it was.
        if (HasTrainings)
        {
            _timer.Initialize(TimerKind.BeastsTrainTimer);
        }
    }
}
