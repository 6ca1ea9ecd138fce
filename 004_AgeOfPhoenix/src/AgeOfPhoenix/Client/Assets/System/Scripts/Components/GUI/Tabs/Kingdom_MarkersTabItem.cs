/*
 * Shows one bookmark row: the cell's icon, the comment or the cell object's name, and the location
 * tag, with buttons to jump to, remove, edit or select the marked cell. Init stores the bookmark,
 * then gets the cell's object straight from the loaded grid, or through an asynchronous request
 * for cells outside the subscribed area. Bindings become ready only in InitCellObject, once that
 * object is known, and that method also subscribes to grid changes so the icon can refresh.
 * OnDestroy ends the row's own lifetime, which cuts these subscriptions when the tab destroys the
 * row.
 */
namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    #region using

    using global::System;
    using Binding;
    using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
    using AgeOfPhoenix.Client.Assets.System.Core;
    using I2.Loc;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;
    using global::Map.Objects;
    using global::Map.Utils;
    using UnityEngine;

    #endregion

    public class Kingdom_MarkersTabItem : APropertyBindableBehaviour
    {
        #region Local fields

        private Bookmark _marker;
        private KingdomCellObjectRpc _markerCellObject;
        private Action<MapPoint> _onSelect;
        private LifetimeDefinition _lifetimeDefinition;

        #endregion

        #region Properties

        [Bindable]
        public Enum Type
        {
            // Falls back to Mark when no bookmark is set.
            get { return _marker == null ? KingdomMarkerType.Mark : _marker.Index; }
        }

        [Bindable]
        public AsyncSprite Icon
        {
            get
            {
                if (_marker == null) return null;

                return _markerCellObject.GetIcon();
            }
        }

        [Bindable]
        public string Comment
        {
            get
            {
                return GetComment();
            }
        }

        [Bindable]
        public string Location
        {
            // The tag is formatted relative to the viewer's own kingdom id.
            get { return _marker == null ? string.Empty : _marker.Cell.ToTagString(Game.State.MapManager.View.Context.User.KingdomId); }
        }

        [Bindable]
        public bool InSelectMode { get; set; }

        #endregion

        public void Init(Lifetime lifetime, Bookmark marker, bool selectMode = false, Action<MapPoint> onSelect = null)
        {
            this._marker = marker;
            this.InSelectMode = selectMode;
            this._onSelect = onSelect;
            // The row's subscriptions end with the tab's lifetime or when the tab destroys the
            // row to rebuild its list, whichever comes first.
            _lifetimeDefinition = lifetime.Define();
            // Later subscriptions use the row's child lifetime instead of the tab's.
            lifetime = _lifetimeDefinition.Lifetime;

            // Cells in the current kingdom's subscribed area are already loaded, so their object
            // is read synchronously.
            var inCurrentKingdomBounds = Game.State.MapManager.Context.CurrentKingdom.Grid
                .InSubscribeArea(new KingdomLocation(marker.Cell.x, marker.Cell.y));

            if (inCurrentKingdomBounds)
            {
                var cellObject = Game.State.MapManager.View.Context.CurrentKingdom.Grid.Get(_marker.Cell);
                // A cell with no object yields null data, and that null is still passed on.
                var cellObjectRpc = cellObject != null ? cellObject.Data : null;
                InitCellObject(cellObjectRpc, lifetime);
            }
            else
            {
                // Other cells are requested from the kingdom, and binding waits until the reply
                // arrives.
                Game.State.MapManager.View.Context.CurrentKingdom.Request.RequestCell(new KingdomLocation(marker.Cell.x, marker.Cell.y))
                    .Then(cellObj => InitCellObject(cellObj, lifetime));
            }
        }

        private void InitCellObject(KingdomCellObjectRpc cellObject, Lifetime lifetime)
        {
            _markerCellObject = cellObject;
            MakeBindReadyAndRebindAll();
            Game.State.MapManager.View.Context.CurrentKingdom.Grid.SubscribeOnCellChanged(lifetime, OnCellObjectChanged);
        }

        private void OnDestroy()
        {
            // Null when Init never ran on this object.
            if (_lifetimeDefinition != null)
                _lifetimeDefinition.Terminate();
        }

        private string GetComment()
        {
            // A comment counts only if it has a non-whitespace character; a comment of only spaces
            // falls back to the cell object's name.
            if (_marker != null && !string.IsNullOrEmpty(_marker.Comment) && _marker.Comment.Trim().Length != 0)
            {
                return _marker.Comment;
            }

            if (_marker == null) return string.Empty;

            return _markerCellObject.GetName();
        }

        private void OnCellObjectChanged(MapPoint cell)
        {
            // The grid reports changes for any cell, so only this row's cell triggers an icon
            // refresh.
            if(cell == _marker.Cell)
                RaisePropertyChanged("Icon");
        }

        #region Widget logic

        public void MoveToMarker()
        {
            if (_marker == null)
            {
                return;
            }
            // Closes every window before moving the map view to the marker's cell.
            Game.UI.Manager.CloseAll();
            Game.State.MapManager.View.Load(_marker.Cell);
        }

        public void RemoveMarker()
        {
            if (_marker != null)
            {
                // The tab's removed handler, subscribed to the same manager, then destroys this
                // row.
                Game.State.MapManager.Context.Bookmark.Remove(_marker.Cell);
            }
        }

        public void EditMarker()
        {
            if (_marker != null)
            {
                Game.UI.OpenPopup(PopupId.MarkerInfoPopUp, _marker.Cell);
            }
        }

        public void SelectMarker()
        {
            // Exceptions from the caller's callback are logged and swallowed, so Back always runs
            // and the window closes.
            try
            {
                if (_onSelect != null)
                {
                    _onSelect(_marker.Cell);
                }
            }
            catch (Exception)
            {
                Debug.LogError("Can't select marker");
            }
            Game.UI.Manager.Back(true);
        }
        #endregion
    }
}
