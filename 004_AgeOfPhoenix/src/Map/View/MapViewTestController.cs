/*
 * Draws debug rectangles when ShowDebugAreaLines is set: red for the grid's area, green for the
 * world viewport, and blue for that viewport converted to map coordinates and widened by one. Each
 * overlay is created on its first event and redrawn with Set on later ones.
 */
using Map.Managers;
using Map.Objects;
using Map.Test;
using Map.Utils;
using UnityEngine;

namespace Map.View
{
    public class MapViewTestController : MapViewController
    {
        private MelteLio.StrategyX.Client.Api.Lifetimes.LifetimeDefinition _lifetime;
        private TestViweport _testGridArea;
        private TestViweport _testWorldViweport;
        private TestViweport _testMapViweport;
        private MapSize _mapSize;

        protected override void Initialize()
        {
            _lifetime = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(LifeTime);

            _mapSize = Context.GameProvider.MapSize;
            if (Context.GameProvider.ShowDebugAreaLines)
            {
                // Move subscriptions use _lifetime, while the area subscription below uses
                // LifeTime.
                View.SubscribeOnMove(_lifetime.Lifetime, TargetOnMove);

                var gridManager = ViewContext.ViewKingdomManager.Grid;
                gridManager.SubscribeOnAreaUpdated(LifeTime, AreaUpdated);
            }
        }

        private void AreaUpdated(MapArea mapArea)
        {
            // Created lazily, so OnDispose has to check for null before disposing.
            if (_testGridArea == null)
            {
                _testGridArea = new TestViweport(Converter, Color.red, false);
            }

            _testGridArea.Set(new MapViewport
            {
                X = mapArea.X,
                Y = mapArea.Y,
                Width = mapArea.Width,
                Height = mapArea.Height
            });
        }

        private void TargetOnMove(Vector3 obj)
        {
            UpdateTestViewport();
        }

        private void UpdateTestViewport()
        {
            if (_testWorldViweport == null)
            {
                _testWorldViweport = new TestViweport(Converter, Color.green, false);
            }

            _testWorldViweport.Set(View.WorldViewport);

            if (_testMapViweport == null)
            {
                _testMapViweport = new TestViweport(Converter, Color.blue, false);
            }

            // The world viewport is converted to map space, then passed to Expand with a margin of
            // 1 and the map size.
            _testMapViweport.Set(Converter.WorldToMap(View.WorldViewport).Expand(1, _mapSize));
        }

        protected override void OnDispose()
        {
            _lifetime.Terminate();

            // Any of the overlays may still be null if its event never fired.
            _testGridArea?.Dispose();
            _testWorldViweport?.Dispose();
            _testMapViweport?.Dispose();
        }
    }
}
