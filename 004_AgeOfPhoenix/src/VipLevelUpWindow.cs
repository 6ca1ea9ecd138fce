/*
 * Shows a popup announcing the player's new VIP level. Open stores the given status, opens the
 * window and then notifies the tutorial manager, while the bindable members format the level and
 * timer for the view.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

public class VipLevelUpWindow : TopWindow
{
    private VipStatus _vipStatus;

    [Bindable]
    private string VipLevel
    {
        get { return _vipStatus == null ? string.Empty : _vipStatus.VipLevel.ToString(); }
    }

    [Bindable]
    private string VipText(string localeId)
    {
        // Formats the localized template for localeId with the level as argument {0}; with no
        // status stored it yields an empty string, as VipLevel and VipTimer do.
        return _vipStatus == null
            ? string.Empty
            : string.Format(ScriptLocalization.Get(localeId), _vipStatus.VipLevel);
    }

    [Bindable]
    private string VipTimer
    {
        get { return _vipStatus == null ? string.Empty : Game.State.VipStatusManager.VipTimer; }
    }

    public void Open(VipStatus vipStatus)
    {
        _vipStatus = vipStatus;

        Open();

        UI.Manager.NotifyOnTutorialAction(this);
    }

    public void ShowVipLevelBonuses()
    {
        // The window closes itself before the VIP status tab opens.
        CloseSelf();

        UI.GetTab<VipStatus_Tab>(WindowId.VipStatusInfo).Open();
    }
}
