/*
 * Marks every decor-occupied cell inside the current viewport with a small cylinder, an editor aid
 * that the brush provider can switch on and off. Markers live in a dictionary keyed by cell, and
 * Validate rebuilds them whenever decor loads or changes or the view moves. The subscriptions that
 * drive Validate hang off a nested lifetime created each time the markers are shown, so switching
 * the display off ends them and destroys all markers.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using Map.Objects;
using Map.Utils;
using Map.View.Controllers;
using UnityEngine;

namespace Map.MapEditor.ViewControllers
{
    public class MapViewFilledDecorCellsController : Map.View.MapViewController
    {
        #region Private fields...
        private MapViewGridDecorController _decorController;
        private MapViewLookController _look;
        /// <summary>
        /// Live markers keyed by cell. Validate recovers a key from a marker's local position, so
        /// those positions must stay as they were set.
        /// </summary>
        private Dictionary<MapPoint, GameObject> _cells;
        /// <summary>
        /// Nested lifetime of the current showing, or null while the markers are hidden; its end
        /// action clears the markers and resets this field.
        /// </summary>
        private LifetimeDefinition _lifetimeDefinition;
        #endregion

        #region Constructor...
        public MapViewFilledDecorCellsController() {}
        #endregion

        #region Private methods...
        protected override void Initialize ()
        {
            _cells = new Dictionary<MapPoint, GameObject> ();

            _look = Get<MapViewLookController> ();
            _decorController = Get<MapViewGridDecorController> ();

            var prov = GameContextProvider.Get<MapUnityBrushProvider>();
            // Without a brush provider there is no toggle, and the markers are always shown.
            if (prov != null)
            {
                prov.SubscribeOnShowFilledCells(LifeTime, () =>
                {
                    if (prov.ShowFilledCells)
                    {
                        OnInitializeHandler();
                    }
                    else
                    {
                        if(_lifetimeDefinition!= null)
                            _lifetimeDefinition.Terminate();
                    }
                });
                if (prov.ShowFilledCells)
                {
                    OnInitializeHandler();
                }
            }
            else
            {
                OnInitializeHandler();
            }
        }

        private void OnInitializeHandler()
        {
            // Defined under the controller's LifeTime; every subscription below is tied to this
            // nested lifetime rather than to the controller's.
            _lifetimeDefinition = Lifetimes.Define(LifeTime);
            _lifetimeDefinition.Lifetime.AddAction(() =>
            {
                Clear();
                _lifetimeDefinition = null;
            });
            _decorController.SubscribeOnLoaded (_lifetimeDefinition.Lifetime, Validate);
            _decorController.SubscribeOnAdded (_lifetimeDefinition.Lifetime, (cell) => Validate());
            // A removed cell loses its marker at once, before Validate rebuilds the rest.
            _decorController.SubscribeOnRemoved (_lifetimeDefinition.Lifetime, (point) =>
            {
                GameObject go;
                if (_cells.TryGetValue(point, out go))
                {
                    Object.Destroy(go);
                    _cells.Remove(point);
                }
                Validate();
            });

            View.SubscribeOnMove (_lifetimeDefinition.Lifetime, (vector3) => Validate());

            Validate();
        }
        protected override void OnDispose()
        {
            Clear();
        }
        private void Clear()
        {
            foreach (var go in _cells.Values)
            {
                Object.Destroy(go);
            }
            _cells.Clear();
        }
        private void Validate ()
        {
            // Nothing is drawn until the decor grid has loaded; the loaded event triggers the
            // first real pass.
            if (!_decorController.Loaded)
                return;

            var items = ListPool<DecorCell>.Pop();
            var toRemoveGameObjects = ListPool<GameObject>.Pop();
            var viewport = _look.MapViewport;
            // Every existing marker starts as a candidate for removal, and markers still needed
            // are taken off the list below.
            foreach (var cell in _cells.Values)
            {
                toRemoveGameObjects.Add(cell);
            }
            _decorController.GetArea(viewport, items);
            foreach (var cell in EnumerablePool.Enumerator(items))
            {
                // New markers are created for cells that lack one. They never enter the removal
                // list, because that list was filled beforehand.
                if (!_cells.ContainsKey(cell.Position))
                {
                    GameObject cube = GameObject.CreatePrimitive(UnityEngine.PrimitiveType.Cylinder);
                    cube.name = "F_" + cell.Position;
                    cube.transform.localPosition = Converter.MapToWorld(cell.Position);
                    cube.transform.localScale = new Vector3 (0.5f, 1, 0.5f);
                    // With worldPositionStays false, the local position set above is kept under
                    // the decor parent, which the key recovery below relies on.
                    cube.transform.SetParent(ViewContext.TransformProvider.DecorTransform, false);

                    _cells.Add (cell.Position, cube);
                }
                else if (InVisibleArea(cell.Position))
                {
                    // An existing marker survives only if its cell is also inside the look
                    // controller's visible area.
                    toRemoveGameObjects.Remove(_cells[cell.Position]);
                }
            }
            if (toRemoveGameObjects.Count != 0)
            {
                foreach (var go in EnumerablePool.Enumerator(toRemoveGameObjects))
                {
                    // The dictionary key is recovered by converting the marker's position back to
                    // a cell.
                    _cells.Remove(Converter.WorldToMap(go.transform.localPosition));
                    Object.Destroy(go);
                }
            }

            // Both pooled lists are returned to their pools.
            ListPool.Push(items);
            ListPool.Push(toRemoveGameObjects);
        }

        private bool InVisibleArea(MapPoint cell)
        {
            return _look.InVisibleArea(cell);
        }
        #endregion
    }
}
