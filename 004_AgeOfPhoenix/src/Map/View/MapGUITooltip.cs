/*
 * Shows a GUI tooltip for one map cell on the view canvas. It anchors the tooltip between a point
 * above the cell centre and a point a third of a cell toward -Z. The tooltip prefab is chosen by
 * the cell's object type and loaded asynchronously. The tooltip is repositioned whenever the view
 * moves. UpdateContent rebuilds everything from the stored context and cell by calling Dispose and
 * then SetContent. The release and pooling rules match those of the monster health bar tooltip.
 */
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Api;
using Map.Objects;
using Map.Providers;
using Map.View.GUI;
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace Map.View
{
    public class MapGUITooltip : System.IDisposable
    {
        private LifetimeDefinition _lifetime;
        private MapGUICellTooltip _view;
        private bool _released;
        private global::Utils.ResourceManager.ResourceResult _prefab;
        private MapTransformProvider _transformProvider;

        private MapCell _data;
        private MapViewContext _context;

        public void UpdateContent()
        {
            // Needs an earlier SetContent, since it reuses the stored context and data.
            Dispose();
            SetContent(_context, _data);
        }

        public void SetContent(MapViewContext context, MapCell data)
        {
            _data = data;
            _context = context;

            _lifetime = Lifetimes.Define(context.LifeTime);
            _released = false;
            _transformProvider = context.TransformProvider;
            // Anchors are computed once, because the cell does not move; only the camera does.
            var cellPosition = context.Converter.MapToWorld(data.Point).ToVector3();
            var topPosition = cellPosition + new UnityEngine.Vector3(0, 0.9f, 0);
            // The bottom anchor sits a third of a cell toward -Z; with CellSize 3 that is one
            // world unit.
            var bottomPosition = cellPosition + new UnityEngine.Vector3(0, 0, -context.Converter.CellSize / 3f);

            // Owner type and alliance hall info are resolved before the load, so the view gets its
            // full content in one SetContent call.
            var ownerType = context.Context.UserData.GetOwnerType(data);
            AllianceHallInfoCropped allianceHallInfo = null;
            if (data.ObjectType == KingdomCellObjectType.AllianceHall && data.Data.AllianceHallId != null)
            {
                allianceHallInfo = context.ViewKingdomManager.AllianceHall.Get(data.Data.AllianceHallId);
            }
            var path = context.PrefabPathProvider.GetTooltipPrefabPath(data.ObjectType);
            // A null path means this object type has no tooltip: nothing is loaded and no move
            // subscription is made.
            if (path != null)
            {
                _prefab = context.Resources.GetPrefab(path);
                _prefab.LoadAsync(_lifetime.Lifetime, result =>
                {
                    if (result.IsCompleted && !result.IsError)
                    {
                        _view = result.Instantiate<MapGUICellTooltip>();
                        _view.SetContent(data.Data, ownerType, allianceHallInfo);
                        _view.transform.SetParent(context.View.Canvas.transform, false);
                        _view.SetPosition(context.View.Canvas, context.View.Camera, topPosition, bottomPosition);
                    }
                });
                // Subscribed immediately, before the load finishes, which is why the handler
                // checks for a null view.
                context.View.SubscribeOnMove(_lifetime.Lifetime, position =>
                {
                    if (_view != null)
                    {
                        _view.SetPosition(context.View.Canvas, context.View.Camera, topPosition, bottomPosition);
                    }
                });
            }
        }

        public void Dispose()
        {
            _lifetime.Terminate();
            if (_view != null)
            {
                if (_released)
                {
                    // After ReleaseView, the transform is pooled only if the prefab no longer
                    // counts it as an instance.
                    if (!_prefab.IsInstantiated(_view.gameObject))
                    {
                        _transformProvider.AddToGuiPool(_view.transform);
                    }
                }
                else
                {
                    _prefab.Release(_view.gameObject);
                    _transformProvider.AddToGuiPool(_view.transform);
                }
                _view = null;
            }

            _transformProvider = null;
            _prefab = null;
        }

        /// <summary>
        /// Releases the instance through the prefab but keeps _view, so a later Dispose can pool
        /// the transform without releasing it again.
        /// </summary>
        public void ReleaseView()
        {
            _released = true;
            _lifetime.Terminate();
            if (_view != null)
            {
                _prefab.Release(_view);
            }
        }

        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        private void SetName(Point dataPoint)
        {
            _view.gameObject.name = "ToolTip " + (Map.Utils.MapPoint) dataPoint;
        }
    }
}
