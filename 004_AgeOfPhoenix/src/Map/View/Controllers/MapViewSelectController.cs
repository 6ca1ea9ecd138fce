/*
 * Turns a map click into a cell selection: after a highlight animation, it opens the map window
 * for the chosen cell. Clicks are handled only after the grid decor, the lock cells controller and
 * the view context have all loaded. LoadControllersHandler runs on each loaded event and once
 * directly, and subscribes to clicks the first time all three are ready. A click on a locked cell
 * is accepted only when an alliance hall lies near it, and the window then opens for the hall
 * cell. _coroutineStart blocks new clicks until the selection coroutine finishes.
 */
using AgeOfPhoenix.Client.System.Audio;
namespace Map.View.Controllers
{
    using System.Collections;
    using System.Reflection;
    using AgeOfPhoenix.Client.Assets.System.Core;
    using AgeOfPhoenix.Client.System;
    using MelteLio.StrategyX.Client.Api.Lifetimes;
    using MelteLio.StrategyX.Common.Api;
    using UnityEngine;
    using Utils;

	public class MapViewSelectController : MapViewController
    {
        private float _duration;
        private global::Utils.ICoroutineProvider _coroutineProvider;
        private Coroutine _coroutineStart;
        private LifetimeDefinition _lifetime;
        private MapViewGridDecorController _decorController;
        private Map.Utils.MapSize _mapSize;
        private MapGridLockCellsController _lockCellController;
        private bool _loaded;

        protected override void Initialize()
        {
            // Child lifetime for the click and loaded subscriptions; its termination resets
            // _loaded.
            _lifetime = Lifetimes.Define(LifeTime);
            _duration = Context.GameProvider.SelectCellDuration;
            _coroutineProvider = Context.GameProvider.CoroutineProvider;
            _lifetime.Lifetime.AddAction(() => { _loaded = false; });

            _mapSize = Context.GameProvider.MapSize;
            _decorController = Get<MapViewGridDecorController>();
            _lockCellController = Get<MapGridLockCellsController>();
            
            if (!_decorController.Loaded)
            {
                _decorController.SubscribeOnLoaded(_lifetime.Lifetime, LoadControllersHandler);
            }

            if (!_lockCellController.Loaded)
            {
                _lockCellController.SubscribeOnLoaded(_lifetime.Lifetime, LoadControllersHandler);
            }

            if (!ViewContext.Loaded)
            {
                SubscirbeOnContextLoaded(_lifetime.Lifetime, LoadControllersHandler);
            }

            // Covers the case where everything was already loaded and no loaded event will fire.
            LoadControllersHandler();
        }

        private void LoadControllersHandler()
        {
            // _loaded keeps the click subscription from being added twice when several loaded
            // events arrive.
            if(!_loaded && _decorController.Loaded && _lockCellController.Loaded && ViewContext.Loaded)
            {
                _loaded = true;
                View.SubscribeOnClick(_lifetime.Lifetime, TargetOnClick);
            }
        }

        private void TargetOnClick(Vector3 position)
        {
            // Clicks over UI elements are ignored.
            if (EventSystemWrapper.IsPointerOverGameObject())
                return;
            // A selection still in progress, including its trailing half-second wait, swallows the
            // click.
            if (_coroutineStart == null)
            {
                if (Context.Tutorial.BlockTutorialMapSelect)
                {
                    return;
                }
                var mapCell = Converter.WorldToMap(position);
                // The map cell is converted back to world space, so the highlight sits on the cell
                // rather than on the raw click point; this is computed before CanClick may move
                // mapCell to a hall.
                DVector3 wold = Converter.MapToWorld(mapCell);
                bool canClick = true;

                // Cells outside the map, and locked cells with no nearby alliance hall, are
                // rejected; on success mapCell may now be the hall's position.
                if (_lockCellController.Loaded && (!_mapSize.Contains(mapCell) || !CanClick(mapCell, out mapCell)))
                {
                    canClick = false;
                }

                if (canClick)
                {
                    View.Select(wold, _duration);
                    _coroutineStart = _coroutineProvider.StartCoroutine(StartSelect(_duration, mapCell));
                    Game.Audio.Play(AudioId.Click);
                }
            }
        }

        /// <summary>
        /// Unlocked cells pass unchanged; a locked cell passes only through IsAllianceHall, which
        /// sets result to the hall's cell.
        /// </summary>
        private bool CanClick(Map.Utils.MapPoint mapCell, out Map.Utils.MapPoint result)
        {
            result = mapCell;

            return !_lockCellController.IsLocked(mapCell) || IsAllianceHall(mapCell, out result);
        }

        private bool IsAllianceHall(Map.Utils.MapPoint mapCell, out Map.Utils.MapPoint result)
        {
            // Positions built from mapCell and AllianceHallOffsets are checked in offset order, so
            // the clicked cell itself wins if it is a hall.
            var positions = Map.Converters.MapConverter.GetPositions(mapCell, AllianceHallOffsets, ListPool<Point>.Pop());
            var grid = ViewContext.ViewKingdomManager.Grid;

            foreach (var pos in positions)
            {
                var cell = grid.Get(pos);

                if (cell != null && cell.IsAllianceHall)
                {
                    result = pos;

                    return true;
                }
            }

            // No hall was found, so result falls back to the clicked cell.
            result = mapCell;

            return false;
        }

        /// <summary>
        /// Nine offsets: the zero point first, then neighbours up to two cells away along x and one
        /// along y.
        /// </summary>
        private static readonly Point[] AllianceHallOffsets = new []
        {
            new Point(),
            new Point(2, 0),
            new Point(1, 0),
            new Point(0, 1),
            new Point(-1, 0),
            new Point(-2, 0),
            new Point(-1, -1),
            new Point(0, -1),
            new Point(1, -1),
        };

        private IEnumerator StartSelect(float duration, Map.Utils.MapPoint mapCell)
        {
            // Waits as long as the highlight animation that was passed to View.Select.
            yield return new WaitForSeconds(duration);

            // If the pointer moved onto UI during the wait, the selection is dropped without
            // opening a window.
            if (EventSystemWrapper.IsPointerOverGameObject())
            {
                _coroutineStart = null;
                
                yield break;
            }

            OpenWindow(mapCell);
            // Keeps _coroutineStart set for another half second, so clicks right after the window
            // opens are ignored.
            yield return new WaitForSeconds(0.5f);
            _coroutineStart = null;
        }

        private void OpenWindow(Map.Utils.MapPoint mapCell)
        {
            // Setting the selected cell and opening the window run through Catch.Error, labelled
            // with this method's name.
            Catch.Error(() =>
            {
                ViewContext.ViewManager.SelectedCell = new KingdomLocation(mapCell.x, mapCell.y);
                Context.GameProvider.PopupProvider.OpenMapWindow(new KingdomLocation(mapCell.x, mapCell.y));
            }, MethodBase.GetCurrentMethod().Name);
        }

        protected override void OnDispose()
        {
            // Stopping the coroutine here keeps it from opening a window after disposal.
            if (_coroutineStart != null)
            {
                _coroutineProvider.StopCoroutine(_coroutineStart);
                _coroutineStart = null;
            }

            // Ends the click and loaded subscriptions and, through the lifetime action, clears
            // _loaded.
            _lifetime.Terminate();
        }
    }
}
