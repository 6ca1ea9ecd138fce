/*
 * Confirms or rejects an alliance request. Open stores the alliance info and a callback, and each
 * button reports its answer through the callback before closing the popup.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;

public class AllianceConfirmRejectRequestContent : PopupContent
{
    private AllianceInfoCropped _info;
    private Action<bool> _callback;

    /// <summary>
    /// Both bindables read _info, so it must be set before the rebind in Open.
    /// </summary>
    [Binding.Bindable] string AllianceName => _info.GetNameWithTag();

    [Binding.Bindable] AllianceBanner AllianceBanner => _info.AllianceBanner;

    public void Open(AllianceInfoCropped info, Action<bool> callback)
    {
        _info = info;
        _callback = callback;

        // The info is passed on to the other Open overload, and binding happens after it.
        Open(_info);
        MakeBindReadyAndRebindAll();
    }

    public void OnYesClick()
    {
        // Yes reports true and No reports false; a null callback is skipped.
        _callback?.Invoke(true);
        CloseSelf();
    }

    public void OnNoClick()
    {
        _callback?.Invoke(false);
        CloseSelf();
    }
}
