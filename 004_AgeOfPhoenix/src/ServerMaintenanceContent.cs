/*
 * Popup warning about server maintenance; its bindable texts are read from the maintenance manager
 * each time they are evaluated, so the time left follows the manager's current value. Show stores
 * the manager's state before opening.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;

public class ServerMaintenanceContent : PopupContent
{
    private MaintenanceNotification _data;

	[Binding.Bindable]
	private string InfoTextWithDuration { get { return ScriptLocalization.MaintenanceTimer; } }

    [Binding.Bindable]
    private string TimeLeftText { get { return Game.State.ServerMaintenanceManager.TimeLeft.ToTimeString(); } }

    protected override void Show(object data)
    {
        _data = Game.State.ServerMaintenanceManager.GetState;
        base.Show(data);
    }
}
