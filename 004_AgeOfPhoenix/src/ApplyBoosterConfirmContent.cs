/*
 * Asks whether to apply a booster card, showing its timer. Both answers go through the caller's
 * callback and then close the popup.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;

public class ApplyBoosterConfirmContent : PopupContent
{
    [SerializeField] private GenericBoostTimerWidget _boostTimer;

    private Data _data;

    protected override void Show(object data)
    {
        _data = data as Data;

        // Without Data the popup is not shown.
        if (_data == null)
            return;

        _boostTimer.Init(_data.BoosterCard);

        MakeBindReadyAndRebindAll();

        base.Show(data);
    }

    public void YesClick()
    {
        // Yes reports true and No reports false; a null callback is skipped.
        _data.Callback?.Invoke(true);
        CloseSelf();
    }

    public void NoClick()
    {
        _data.Callback?.Invoke(false);
        CloseSelf();
    }

    public class Data
    {
        public ActiveBoosterCardData BoosterCard;
        public Action<bool> Callback;
    }
}
