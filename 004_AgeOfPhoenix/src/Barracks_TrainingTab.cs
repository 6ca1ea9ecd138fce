using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

/// <summary>
/// Barracks training queue: the troop being trained, its timer, and a cancel that asks first.
/// </summary>
public class Barracks_TrainingTab : ATab
{
    [SerializeField]
    private TimerWidget _timer;

    [Binding.Bindable]
    public bool HasTrainings
    {
        get { return !Game.State.UserArmy.IsTrainQueueEmpty(); }
    }

    [Binding.Bindable]
    public string Count
    {
        get
        {
            // The first entry with a nonzero amount is the one in training.
            return string.Format(ScriptLocalization.in_training, HasTrainings
                ? Game.State.UserArmy.Training.First(troop => troop.Amount != 0).Amount.ToResourceString()
                : "0");
        }
    }

    [Binding.Bindable]
    public AsyncSprite Skin
    {
        get { return HasTrainings ? IconPreloader.LoadIcon(Game.State.UserArmy.Training.First(t => t.Amount != 0).CombatUnitType, true) : null; }
    }

    [Binding.Bindable]
    public string Name
    {
        get { return HasTrainings ? Game.State.UserArmy.Training.First(t => t.Amount != 0).CombatUnitType.GetLocalizedName() : string.Empty; }
    }

    /// <summary>
    /// Opens only when the city has barracks; the cell of the highest-level one is the window
    /// data.
    /// </summary>
    public override void Open()
    {
        var cellId = Game.State.City.GetCellIdOfMaxLevelBuilding(BuildingType.Barracks);
        if (cellId == null)
        {
            return;
        }

        OpenWindow(cellId);
    }

    protected override void ActivateCore(object data)
    {
        SetupTimer();

        Game.State.UserArmy.ListenArmyChange(Lifetime, OnArmyStateChanged_RebindAll);
        MakeBindReadyAndRebindAll();
    }

    public void CancelTraining()
    {
        if (!HasTrainings)
        {
            return;
        }

        UI.OpenPopup(PopupId.YesNoDialogPopUp, new YesNoContent.Data
        {
            Content = ScriptLocalization.CancelTrainTimerConfirm,
            AcceptEvent = () => Rpc.CancelTrain(MelteLio.StrategyX.Common.Api.Void.Instance).Then(ack =>
            {
                if (!ack.Result)
                {
                    UI.Manager.ShowError(ack.ErrorMessageId);
                }
            })
        });
    }

    private void OnArmyStateChanged_RebindAll(CityArmyChangedNotification notification)
    {
        SetupTimer();
        RebindAll();
    }

    /// <summary>
    /// With an empty queue the timer is left as it was.
    /// </summary>
    private void SetupTimer()
    {
        if (HasTrainings)
        {
            _timer.Initialize(TimerKind.TrainTimer);
        }
    }
}
