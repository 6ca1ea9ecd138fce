/*
 * Binds a short capture-status label for one kingdom cell. Init stores the location, caches the
 * cell object and subscribes to grid changes once per lifetime, and each change at that location
 * re-reads the cell and rebinds. The label appears only for the player's own city or for a
 * resource generator that is unheld or held by the player. For generators it also reflects a march
 * of the player heading to or returning from the location. It starts no asynchronous lookups of
 * its own, and the getters read current state at bind time.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom
{
    using Binding;
    using static AgeOfPhoenix.Client.Assets.System.Core.Game;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;

    public class CaptureState : APropertyBindableBehaviour, IMapObjectContent
    {
        private KingdomLocation _location;
        private KingdomCellObjectRpc _cellObj;
        private Lifetime _subscribedLifetime;

        [Bindable]
        public string StateString
        {
            get
            {
                // Returns empty whenever ShowCaptureState is false, so the branches below only see
                // the player's city or a generator that is unheld or held by the player.
                if (_cellObj == null || !ShowCaptureState)
                {
                    return string.Empty;
                }

                if (_cellObj.ObjectType == (int)KingdomCellObjectType.UserCity)
                {
                    return I2.Loc.ScriptLocalization.your_town;
                }

                if (_cellObj.ObjectType == (int)KingdomCellObjectType.ResourceGenerator)
                {
                    // A generator held by the player's own march reads as captured by the player.
                    if ( _cellObj.MarchId != null && State.IsPlayer( _cellObj.MarchId.UserId ) )
                    {
                        return I2.Loc.ScriptLocalization.captured_by_player;
                    }

                    // For an unheld generator, looks for a march of the player to this location.
                    // Moving forward reads as on the way to capture, moving backward as returning,
                    // and any other state or no march as not captured.
                    var marchInfo = State.MapManager.Context.UserMarches.GetPlayerMarchToLocation( _location );
                    if ( marchInfo != null && marchInfo.MarchState == (int)MarchState.MovingForward )
                    {
                        return I2.Loc.ScriptLocalization.player_go_to_capture;
                    }
                    else if ( marchInfo != null && marchInfo.MarchState == (int)MarchState.MovingBackward )
                    {
                        return I2.Loc.ScriptLocalization.PlayerArmyMovingBackward;
                    }

                    return I2.Loc.ScriptLocalization.not_captured;
                }

                return I2.Loc.ScriptLocalization.not_captured;
            }
        }

        [Bindable]
        public bool ShowCaptureState
        {
            get
            {
                if (_cellObj == null)
                {
                    return false;
                }
                if (_cellObj.ObjectType == (int)KingdomCellObjectType.UserCity)
                {
                    // A user city counts only when it is the player's own city cell.
                    return State.MapManager.Context.User.IsPlayerCityCell(_location);
                }

                if (_cellObj.ObjectType == (int)KingdomCellObjectType.ResourceGenerator)
                {
                    // A generator shows its state when no march holds it or when the march holding
                    // it belongs to the player.
                    return _cellObj.MarchId == null || State.IsPlayer(_cellObj.MarchId.UserId);
                }

                return false;
            }
        }

        public void Init(KingdomLocation location, Lifetime lifetime)
        {
            gameObject.SetActive(true);
            _location = location;
            UpdateState();
            MakeBindReadyAndRebindAll();
            // A single change event covers add, update and remove, unlike CaptureInfo, and hero
            // changes are not followed. A refresh under the same lifetime keeps the subscription.
            if (!Equals(lifetime, _subscribedLifetime))
            {
                _subscribedLifetime = lifetime;
                State.MapManager.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(lifetime, OnCellObjectChanged);
            }
        }

        private void OnCellObjectChanged(global::Map.Utils.MapPoint cell)
        {
            if (cell == _location)
            {
                UpdateState();
            }
        }

        private void UpdateState()
        {
            // Cleared first so that a removed cell leaves _cellObj null, and both bindables fall
            // back to empty and false.
            _cellObj = null;
            var mapCell = State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
            if (mapCell != null)
            {
                _cellObj = mapCell.Data;
            }

            RebindAll();
        }
    }
}
