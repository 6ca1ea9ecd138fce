/*
 * Drives a popup that shows one kingdom map cell, opened with a KingdomLocation. Show caches the
 * cell's object and type, initialises every IMapObjectContent child (such as MapObjectDescription)
 * with the location and the popup's lifetime, and subscribes to grid updates and removals under
 * that lifetime. An update that keeps the object type refreshes the children in place. A type
 * change or a removal closes this popup; when it is the current controller it reopens a map-object
 * popup for the same location, and otherwise all popups close.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using Binding;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom {
    public class MapObjectPopupContent : PopupContent
    {
        protected KingdomLocation _location;
        protected KingdomCellObjectRpc _cellObj;
        /// <summary>
        /// This is the object type seen when the popup was shown. A different type in a later
        /// update triggers a close or reopen instead of an in-place refresh.
        /// </summary>
        private KingdomCellObjectType _type;

        [Bindable]
        public bool ShowWarning
        {
            get
            {
                // The getter re-reads the grid on every call and overwrites the cached cell object
                // as a side effect.
                _cellObj = null;
                var cell = Game.State.MapManager.Context.CurrentKingdom.Grid.Get(_location);
                if (cell != null)
                {
                    _cellObj = cell.Data;
                }
                // The warning shows only for an NPC monster kind that is not the player's own NPC.
                return _cellObj != null && !_cellObj.IsMyNpc && Game.Data.IsNpcMonster(_cellObj.MonsterKindId);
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

        protected override void Show(object data)
        {
            // Any other payload is ignored, and the popup is not shown.
            if (!(data is KingdomLocation))
                return;
            
            _location = (KingdomLocation)data;
            _cellObj = ContainsCellData(_location) ? GetCellData(_location) : null;
            _title = GetTitle();
            
            foreach (var controllerComponent in GetComponentsInChildren<IMapObjectContent>(true)) 
                controllerComponent.Init(_location, LifetimeDefinition.Lifetime);

            // With no cell data, the type is 0 cast to the enum.
            _type = (KingdomCellObjectType) (_cellObj == null ? 0 : _cellObj.ObjectType);
            var kingdom = Game.State.MapManager.Context.CurrentKingdom;
            var mapGrid = kingdom.Grid;
            
            // Both subscriptions are tied to the popup's lifetime, so they end when it terminates.
            mapGrid.SubscribeOnCellUpdated(LifetimeDefinition.Lifetime, OnCellObjectChanged);
            mapGrid.SubscribeOnCellRemoved(LifetimeDefinition.Lifetime, OnCellRemoved);
            MakeBindReadyAndRebindAll();
            base.Show(data);
        }

        private void OnCellRemoved(MapPoint point)
        {
            if (point == _location)
            {
                // Only the active popup reopens itself for the location. If another controller is
                // current, all popups close.
                if (Game.UI.Manager.GetCurrentController() == this)
                {
                    CloseSelf();
                    Game.UI.OpenMapObject(_location);
                }
                else
                {
                    Game.UI.Manager.CloseAll();
                }
            }
        }

        private void OnCellObjectChanged(MapCell objs)
        {
            // Updates that arrive after this popup's lifetime has ended are ignored.
            if (LifetimeDefinition.IsTerminated)
                return;
            
            // Cells that now have no data are skipped here; removals are handled by OnCellRemoved.
            if(objs.X == _location.X && objs.Y == _location.Y && ContainsCellData(_location))
            {
                var cellobj = GetCellData(_location);
                // A different object type rebuilds the popup, while the same type only refreshes
                // state through UpdateState.
                if (cellobj.ObjectType != (int) _type)
                {
                    if(Game.UI.Manager.GetCurrentController() == this)
                    {
                        CloseSelf();
                        
                        // When the new type is EmptyKingdomCell, nothing is left to show, so the popup closes
                        // without reopening.
                        if (cellobj.ObjectType != (int) KingdomCellObjectType.EmptyKingdomCell)
                        {
                            Game.UI.OpenMapObject(_location);
                        }
                    }
                    else
                    {
                        Game.UI.Manager.CloseAll();
                    }
                }
                else
                    UpdateState();
            }
        }

        protected virtual void UpdateState()
        {
            // When the cell has no data, the previously cached object is kept, unlike
            // MapObjectDescription.UpdateState, which clears it.
            if (ContainsCellData(_location))
            {
                _cellObj = GetCellData(_location);
            }

            // Children are re-initialised under the same lifetime they were given in Show, so
            // their grid subscriptions are not repeated.
            foreach (var controllerComponent in GetComponentsInChildren<IMapObjectContent>(true))
                controllerComponent.Init(_location, LifetimeDefinition.Lifetime);
			
			RebindAll();
        }

        protected virtual string GetTitle()
        {
            // The cell object's name is used only when no title text is configured and the cell
            // has data. Otherwise the configured title text is localised.
            return string.IsNullOrEmpty(_titleText) && ContainsCellData(_location) ? GetCellData(_location).GetName() : ScriptLocalization.Get(_titleText);
        }

        protected bool ContainsCellData(KingdomLocation location)
        {
            var cell = MapGrid.Get(location.X, location.Y);
            return cell != null && cell.Data != null;
        }
        
        protected KingdomCellObjectRpc GetCellData(KingdomLocation location)
        {
            var cell = MapGrid.Get(location.X, location.Y);
            if (cell != null)
            {
                return cell.Data;
            }
            return null;
        }

        protected MapGridManager MapGrid
        {
            // The grid is resolved on each access, so it follows whichever kingdom is current at
            // that moment.
            get { return Game.State.MapManager.Context.CurrentKingdom.Grid; }
        }
    }
}
