/*
 * Keeps the latest server maintenance notification and opens the maintenance popup while the
 * announced start time is still in the future. The check runs once during initialization and again
 * on each notification passed to ListenStateChanged; SetState only stores the state.
 */
using System;
using System.Collections;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

public class ServerMaintenanceManager : AClientManager
{
  private MaintenanceNotification _state;
  public MaintenanceNotification GetState { get { return _state; } }

  public TimeSpan TimeLeft
	{
		get
		{
			// The stored ticks are read as UTC, so the result turns negative once maintenance has
			// started.
			return DateTime.SpecifyKind(new DateTime(_state.MaintenanceStartTimeTicks), DateTimeKind.Utc).ToLocalTime() -  DateTimeOffset.UtcNow;
		}
	}

  public ServerMaintenanceManager(Lifetime lifetime)
  {
    dao = lifetime;
  }

  public override IEnumerator Initialize()
  {
    CheckAndShowPopup();
    yield return null;
  }

  public void SetState(MaintenanceNotification state)
  {
    _state = state;
  }

  public void ListenStateChanged(MaintenanceNotification notif)
  {
    _state = notif;
	  CheckAndShowPopup();
  }

  private void CheckAndShowPopup()
  {
    // The state is null until a notification has been stored, and then no popup opens.
    if (_state != null)
    {
      if (TimeLeft.TotalSeconds > 0)
        Game.UI.OpenPopup(PopupId.ServerMaintenancePopup);
    }
  }
}
