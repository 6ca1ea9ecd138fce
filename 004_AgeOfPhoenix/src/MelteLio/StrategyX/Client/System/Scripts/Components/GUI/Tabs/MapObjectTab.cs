/*
 * Shows the object on one kingdom map tile and reacts when that tile changes. Activation records
 * the location, reads the tile's data, sets the window title, initialises every IMapObjectContent
 * child with the location and the tab's lifetime, and subscribes to grid updates and removals.
 * When the tile is removed, or its object type changes, the tab closes. If it is the current
 * controller it then reopens a tab for the location, unless the tile became empty; otherwise all
 * windows close. Updates that keep the same type only refresh the contents through the overridable
 * UpdateState.
 */
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using Binding;
using I2.Loc;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.System.Scripts.Components.GUI.Tabs
{
    public class MapObjectTab : ATab
    {
        protected KingdomLocation _location;
        protected KingdomCellObjectRpc _cellObj;
        private string _title;
        private KingdomCellObjectType _type;

        public MapObjectTab() { }

        [Bindable]
        public bool ShowWarning
        {
            get
            {
                // Reading this property also resets _cellObj from the grid, so it becomes null
                // when the tile has no cell.
                _cellObj = null;
                var cell = AgeOfPhoenix.Client.Assets.System.Core.Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
                if (cell != null) _cellObj = cell.Data;

                // The warning shows only for an NPC monster on the tile that is not the user's own
                // NPC.
                return _cellObj != null && !_cellObj.IsMyNpc && Data.IsNpcMonster(_cellObj.MonsterKindId);
            }
        }

        public KingdomLocation Location
        {
            get { return _location; }
        }

        public void Open(KingdomLocation location)
        {
            base.Open(location);
        }

        protected override void ActivateCore(object data)
        {
            // Any other data type leaves the tab's previous state untouched.
            if (!(data is KingdomLocation)) return;

            _location = (KingdomLocation)data;
            // _cellObj is null when the tile holds no data; _type then becomes EmptyKingdomCell below.
            _cellObj = ContainsCellData(_location) ? GetCellData(_location) : null;
            _title = GetTitle();

            ParentWindow.SetLocalizedTitle(_title);

            // Passing true includes inactive children, so hidden content panels are initialised
            // too.
            foreach (var content in GetComponentsInChildren<IMapObjectContent>(true)) content.Init(_location, Lifetime);

            _type = _cellObj == null ? KingdomCellObjectType.EmptyKingdomCell : (KingdomCellObjectType)_cellObj.ObjectType;
            var kingdom = AgeOfPhoenix.Client.Assets.System.Core.Game.State.MapManager.Context.CurrentKingdom;
            var grid = kingdom.Grid;
            grid.SubscribeOnCellUpdated(Lifetime, OnCellObjectChanged);
            grid.SubscribeOnCellRemoved(Lifetime, OnCellRemoved);

            MakeBindReadyAndRebindAll();
        }

        private void OnCellRemoved(MapPoint point)
        {
            if (point == _location)
            {
                // if our tab is active - close and show empty screen
                // else just close all
                if (UI.Manager.GetCurrentController() == this)
                {
                    // Closing and then reopening the location shows the empty-tile view in place
                    // of this one.
                    Close();

                    UI.OpenMapObject(_location);
                }
                else
                {
                    UI.Manager.CloseAll();
                }
            }
        }

        private void OnCellObjectChanged(MapCell changedCell)
        {
            // A late update after the tab's lifetime has ended is dropped.
            if (Lifetime.IsTerminated)
            {
                return;
            }

            if (changedCell.X == _location.X && changedCell.Y == _location.Y)
            {
                // If the tile now has no data, the update is ignored.
                if (ContainsCellData(_location))
                {
                    var cell = GetCellData(_location);
                    // A different object type needs a different tab. A tile that now has type EmptyKingdomCell
                    // is closed without being reopened.
                    if (cell.ObjectType != (int)_type)
                    {
                        // if our tab is active - close and open other tab
                        // else just close & could not reopen because current tab is closed
                        if (UI.Manager.GetCurrentController() == this)
                        {
                            Close();
                            if (cell.ObjectType != (int)KingdomCellObjectType.EmptyKingdomCell) UI.OpenMapObject(_location);
                        }
                        else
                        {
                            UI.Manager.CloseAll();
                        }
                    }
                    else
                    {
                        UpdateState();
                    }
                }
            }
        }

        protected virtual void UpdateState()
        {
            // When the tile has no data, the last known _cellObj is kept.
            if (ContainsCellData(_location)) _cellObj = GetCellData(_location);

            // Contents are re-initialised with the same location and lifetime before the rebind.
            foreach (var content in GetComponentsInChildren<IMapObjectContent>(true)) content.Init(_location, Lifetime);

            RebindAll();
        }

        protected virtual string GetTitle()
        {
            // Without tile data, the title falls back to localising the previous _title value as a
            // term.
            return ContainsCellData(_location) ? GetCellData(_location).GetName() : ScriptLocalization.Get(_title);
        }

        protected bool ContainsCellData(KingdomLocation location)
        {
            var cell = MapGrid.Get(location.X, location.Y);
            // A cell with null Data counts as empty.
            return cell != null && cell.Data != null;
        }

        protected KingdomCellObjectRpc GetCellData(KingdomLocation location)
        {
            var cell = MapGrid.Get(location.X, location.Y);

            if (cell != null)
            {
                return cell.Data;
            }

            // A missing cell gives null, and an existing cell may still return null Data, so
            // callers check ContainsCellData first.
            return null;
        }

        protected MapGridManager MapGrid
        {
            // Read on each access, so it always follows the current kingdom.
            get { return AgeOfPhoenix.Client.Assets.System.Core.Game.State.MapManager.Context.CurrentKingdom.Grid; }
        }
    }
}
