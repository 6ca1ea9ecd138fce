/*
 * Decides when to subscribe the kingdom manager to a new map area. It listens to throttled
 * camera-move requests and to kingdom invalidation, and converts the world viewport to map cells.
 * Only when a padded copy of that viewport leaves the currently subscribed area does it subscribe
 * a fixed-size area centred on the viewport, for cells, marches and visual notifications.
 */
using System;
using Map.Utils;
using Map.View.Controllers;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using MelteLio.StrategyX.Common.Api;
using Utils;

namespace Map.View
{
    public class MapViewRequestController : MapViewController
    {
        private LifetimeDefinition _requestLifetime;
        private WorldViewport _lastViewport;

        protected override void Initialize()
        {
            // Holds both subscriptions; disposed with the controller.
            _requestLifetime = Lifetimes.Define(LifeTime, "mapViewRequest");
            _lastViewport = WorldViewport.Empty;

            this.Get<MapViewLookController>().SubscribeOnCameraMoveRequest(_requestLifetime.Lifetime, RequestWorldviewport);

            Context.SubscribeInvalidateKingdom(_requestLifetime.Lifetime, ForceRequestArea);
        }

        protected override void OnDispose()
        {
            _lastViewport = WorldViewport.Empty;
            KingdomManager.Grid.UnsubscribeArea();
            KingdomManager.Request.UbsubscibeVisualNotifications();
            _requestLifetime.Dispose();
            _requestLifetime = null;
        }

        private void ForceRequestArea()
        {
            // Clearing the subscribed area and the last viewport first makes the checks below
            // fail, so a new subscription is always sent.
            ViewContext.ViewKingdomManager.Grid.UnsubscribeArea();
            _lastViewport = WorldViewport.Empty;
            RequestArea();
        }

        public void RequestArea()
        {
            RequestWorldviewport(View.WorldViewport);
        }

        private void RequestWorldviewport(WorldViewport worldViewport)
        {
            // Returns before _lastViewport is stored, so a blocked viewport can still be requested
            // once the block lifts.
            if (Context.Tutorial.BlockTutorialRequest)
                return;

            // The same viewport asked twice in a row causes no second request. Dispose and a
            // forced request reset the last viewport.
            if (_lastViewport.Equals(worldViewport))
                return;

            // Stored before the empty check, so an empty map viewport is not retried for the same
            // world viewport.
            _lastViewport = worldViewport;

            var r1MapViewport = Converter.WorldToMap(worldViewport);
            if (r1MapViewport.IsEmpty)
                return;

            var sequrityArea = Context.GameProvider.MapSize;

            // Pads by 2 cells on each side and clamps to the map: viewport X=1, Y=5, 10x8 on a
            // 100x100 map checks X=0, Y=3, 14x12.
            var x = Math.Max(0, Math.Min(r1MapViewport.X - 2, r1MapViewport.X));
            var y = Math.Max(0, Math.Min(r1MapViewport.Y - 2, r1MapViewport.Y));
            var width = Math.Min(sequrityArea.Width, Math.Max(r1MapViewport.Width + 4, r1MapViewport.Width));
            var height = Math.Min(sequrityArea.Height, Math.Max(r1MapViewport.Height + 4, r1MapViewport.Height));

            var needRequest = ViewContext.ViewKingdomManager.Grid.InSubscribeArea(new MapViewport()
            {
                X = x,
                Y = y,
                Width = width,
                Height = height,
            }) == false;

            if (needRequest)
            {
                var subscribeArea = Context.GameProvider.MapSubscribeArea;
                var mapSize = Context.GameProvider.MapSize;
                var center = r1MapViewport.Center;

                // Centres the subscribe size on the viewport and clamps it to the map. With width
                // 40 on a 100-wide map, centre x 10 gives X=0 and Width=40, and centre x 95 gives
                // X=75 and Width=25.
                KingdomArea area = new KingdomArea();
                area.X = Math.Max(0, center.x - subscribeArea.Width / 2);
                area.Width = Math.Min(subscribeArea.Width, mapSize.Width - area.X);
                area.Y = Math.Max(0, center.y - subscribeArea.Height / 2);
                area.Height = Math.Min(subscribeArea.Height, mapSize.Height - area.Y);

                KingdomManager.Request.SubscibeVisualNotifications(area);
                KingdomManager.Request.RequestToSubscribeKingdomArea(area);
                KingdomManager.Request.RequestToSubscribeKingdomMarchArea(area);
            }
        }
    }
}
