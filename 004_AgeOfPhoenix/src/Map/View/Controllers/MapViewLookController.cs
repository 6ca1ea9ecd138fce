/*
 * Tracks the camera for the map view. It turns the camera's world viewport into map coordinates
 * for visibility checks and measures the distance from the camera centre to the player's location.
 * It also passes camera movement on as throttled move requests carrying the current world
 * viewport, for other controllers to subscribe to.
 */
using System;
using Map.Utils;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.View.Controllers
{
    public class MapViewLookController : MapViewController
    {
        private Signal<WorldViewport> _subscribes;
        /// <summary>
        /// Child of the controller lifetime that holds the view subscriptions; terminated on
        /// dispose.
        /// </summary>
        private LifetimeDefinition _lifetime;
        private Int32 _lastMove;
        private Int32 _moveRequestDelay;


        private MapSize _mapSize;

        protected override void Initialize()
        {
            _lifetime = Lifetimes.Define(LifeTime, null);
            _mapSize = Context.GameProvider.MapSize;
            View.SubscribeOnMove(_lifetime.Lifetime, TargetOnMove);
            View.SubscribeOnStopMove(_lifetime.Lifetime, TargetOnMoveStopped);

            _moveRequestDelay = Context.GameProvider.MoveRequestDelay;

            _subscribes = new Signal<WorldViewport>(LifeTime);
        }

        /// <summary>
        /// Built fresh from the current world viewport on each read, so InVisibleArea follows the
        /// camera without caching.
        /// </summary>
        public MapViewport MapViewport
        {
            get
            {
                return Converter.WorldToMap(View.WorldViewport).Offset(0, 0, 0, 1).Expand(1, _mapSize);
            }
        }

        public bool InVisibleArea(MapPoint cell)
        {
            return MapViewport.Contains(cell);
        }

        public float DistanceToUser
        {
            get
            {
                // NaN when the shown kingdom is not the player's.
                if (KingdomManager.IsPlayerKingdom)
                {
                    var cameraCenter = View.CameraCenterView;
                    var userLocation = Context.User.Location;

                    var cameraCenterCell = Converter.WorldToMap(cameraCenter);

                    return Math.Abs(Point.Distance((Point)(MapPoint)userLocation, (Point)cameraCenterCell));
                }
                return Single.NaN;
            }
        }

        public void SubscribeOnCameraMoveRequest(Lifetime lifetime, Action<WorldViewport> listener)
        {
            _subscribes.Subscribe(lifetime, listener);
        }

        private void FireOnCameraMove()
        {
            _subscribes.Fire(View.WorldViewport);
        }

        /// <summary>
        /// A stop always fires, so the final camera position is reported even when the last moves
        /// were throttled.
        /// </summary>
        private void TargetOnMoveStopped(Vector3 vector3)
        {
            FireOnCameraMove();
        }

        /// <summary>
        /// Fires at most once per _moveRequestDelay milliseconds. The unchecked UInt32 difference
        /// stays right across the TickCount wrap: a last move at 2147483600 and a current count of
        /// -2147483600 give 96.
        /// </summary>
        private void TargetOnMove(Vector3 vector3)
        {
            var tickCount = Environment.TickCount;
            var diffTickCount = unchecked((UInt32)(tickCount - _lastMove));

            if (diffTickCount > _moveRequestDelay)
            {
                FireOnCameraMove();
                _lastMove = tickCount;
            }
        }

        protected override void OnDispose()
        {
            _lifetime.Terminate();
        }
    }
}
