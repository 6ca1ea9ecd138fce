/*
 * Shows one march and keeps it current while the tab is open. Moving forward in window history
 * takes the march passed in. Going back re-reads the march by its stored id, and a march that no
 * longer exists closes the tab. Updates from the user's marches and from alliance hall convoys
 * both go through one handler for the tab's lifetime.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class MarchInfoTab : ATab
{
    [SerializeField] private MarchItem _marchItem;
    private MarchInfo _marchInfo;

    public MarchInfoTab() { }

    public void Open(MarchInfo marchInfo)
    {
        // Troop widgets from a previously shown march are removed before the window opens.
        _marchItem.ClearTroopsContainer();

        OpenWindow(marchInfo);
    }

    protected override void ActivateCore(object data)
    {
        if (HistoryMovingForward)
        {
            _marchInfo = (MarchInfo)data;
        }
        else
        {
            _marchInfo = Game.State.MapManager.Context.UserMarches.GetMarchInfo(_marchInfo.MarchId);
        }

        if (_marchInfo == null)
        {
            UI.Manager.Back(true);
            return;
        }

        _marchItem.Init(_marchInfo);
        Game.State.MapManager.Context.UserMarches.SubscribeOnChanged(Lifetime, OnMarchStateChanged);
        Game.State.AllianceHallManager.SubscribeOnAHConvoyUpdated(Lifetime, OnMarchStateChanged);

        MakeBindReadyAndRebindAll();
    }

    private void OnMarchStateChanged(MarchInfo marchInfo)
    {
        if (marchInfo.TimerInfo != null)
        {
            // The timer is replaced for every reported march, before the filter below, so timers
            // stay current even for marches this tab does not show.
            Timers.RemoveTimer(marchInfo.TimerInfo.Id);
            Timers.AddTimer(marchInfo.TimerInfo);
        }

        if (_marchInfo == null || !marchInfo.MarchId.Equals(_marchInfo.MarchId))
        {
            return;
        }

        // The listed moving states redraw the item, a returned march closes the tab, and any other
        // state is ignored.
        switch ((MarchState)marchInfo.MarchState)
        {
            // Rebind state
            case MarchState.MovingForward:
            case MarchState.GoingForwardReversed:
            case MarchState.MovingBackward:
            case MarchState.ReturningWithMonsterResource:
                _marchItem.Init(marchInfo);
                break;
            case MarchState.Returned:
                UI.Manager.Back(true);
                break;
        }
    }
}
