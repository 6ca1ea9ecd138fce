/*
 * Row component for one alliance hall. Init stores the hall's cropped info and rebinds. The
 * bindable properties then derive the background, name, capture flag and the owning alliance's
 * banner and name from that info.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class AllianceHallListTabItem : Binding.APropertyBindableBehaviour
{
    private AllianceHallInfoCropped _info;

    [Binding.Bindable] private AsyncSprite BackgroundImage => IconPreloader.LoadBackground(_info);

    [Binding.Bindable] private string HallName => _info.GetLocalizedName();
    [Binding.Bindable] private bool IsCaptured => _info.CapturedBy != null;

    /// <summary>
    /// The null-conditional access binds a null banner when AllianceInfoCropped is null.
    /// </summary>
    [Binding.Bindable] private AllianceBanner AllianceBanner => _info.AllianceInfoCropped?.AllianceBanner;

    [Binding.Bindable] private string AllianceName => _info.AllianceInfoCropped.GetNameWithTag();

    public void Init(AllianceHallEssentialInfo info)
    {
        _info = info.Info;

        MakeBindReadyAndRebindAll();
    }

    /// <summary>
    /// Called from the row's UI. Delegates to ShowInfo on the stored info.
    /// </summary>
    public void ShowInfo()
    {
        _info.ShowInfo();
    }
}
