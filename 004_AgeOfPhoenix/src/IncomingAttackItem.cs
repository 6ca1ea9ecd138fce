/*
 * Shows one incoming attack as a row with attacker and defender info and a countdown timer bound
 * to the march timing. Init must run before the bindings are read, because the timer properties
 * read the stored attack data. The defender side always shows the local player's starting user
 * info.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using Binding;
using MelteLio.StrategyX.Common.Api;
using I2.Loc;

using UnityEngine;
using UnityEngine.UI;

public class IncomingAttackItem : APropertyBindableBehaviour
{
    [SerializeField] private UserInfoWidget _userInfoAttackerWidget;
    [SerializeField] private UserInfoWidget _userInfoDefencerWidget;
    [SerializeField] private Slider _sliderTimer;
    [SerializeField] private Text _textTimer;

    private IncomingAttackData _data;

    [Bindable]
    private float TimerProgress
    {
        // Progress is read from the march timing against the game's time source each time the
        // binding refreshes.
        get { return (float) _data.IncomingMarchTiming.Progress(TimeSource); }
    }

    [Bindable]
    private string TimerText
    {
        get { return _data.IncomingMarchTiming.SecondsToFinish(TimeSource.Now).ToTimerStr(); }
    }

    public void Init(IncomingAttackData data)
    {
        _data = data;
        _userInfoDefencerWidget.Init(State.StartUserInfo);
        _userInfoAttackerWidget.Init(_data.AttackerInfo);
        MakeBindReadyAndRebindAll();
    }
}
