/*
 * Draws the borders of alliance hall territories on the map. Once the context has loaded, each
 * hall in the user's collection is looked up in game data to build its rectangular region and
 * bonus kind, keyed by the hall's location. The four Create methods then lay corner and edge
 * prefabs along each side of every region, alternating outer and inner pieces and choosing a
 * material by bonus kind. Prefab handles are disposed when the controller's lifetime ends, and an
 * optional debug layer marks every covered cell.
 */
using Map.View.Components;
using Map.Utils;
using Map.Objects;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using System.Collections.Generic;
using UnityEngine;
using Utils;
using System;

namespace Map.View.Controllers
{
    public partial class MapViewUserAllianceHallController : MapViewController
    {
        /// <summary>
        /// Pairs a hall's territory rectangle with the bonus kind that selects its border material.
        /// </summary>
        public struct MapRegionBonus
        {
            public Region Region;
            public AllianceHallBonusKind BonusKind;
        }
        
        private LifetimeDefinition _lifetimeDefinition;
        private MapViewLookController _lookController;
        private Transform _rootTransform;
        private Transform _debugTransform;
        private IGameDataStorage _gd;
        private MapViewPrefab _view;

        /// <summary>
        /// Keyed by hall location; filled in InitializeAllianceHall and read by DrawDebug and the
        /// four edge builders.
        /// </summary>
        private readonly Dictionary<MapPoint, MapRegionBonus> _regions = new Dictionary<MapPoint, MapRegionBonus>();
        private string _outerEdgePath;
        private string _innerEdgePath;
        private string _cornerEdgePath;
        private ResourceManager _resources;

        protected override void Initialize()
        {
            base.Initialize();
            // A child lifetime of LifeTime; its end runs the prefab disposal registered in
            // InitializeAllianceHall.
            _lifetimeDefinition = Lifetimes.Define(LifeTime);
            _resources = ViewContext.Resources;
            _outerEdgePath = ViewContext.PrefabPathProvider.GetAllianceHallOuterEdgePath();
            _innerEdgePath = ViewContext.PrefabPathProvider.GetAllianceHallInnerEdgePath();
            _cornerEdgePath = ViewContext.PrefabPathProvider.GetAllianceHallCornerEdgePath();
            _lookController = Get<MapViewLookController>();
            _rootTransform = ViewContext.TransformProvider.AllianceHallRegionTransform;
            _gd = GameContextProvider.GD;
            _view = View;
            // Subscribed last, so every field InitializeAllianceHall reads is already set when the
            // context-loaded callback runs.
            SubscirbeOnContextLoaded(LifeTime, InitializeAllianceHall);
        }

        /// <summary>
        /// Rebuilds the debug layer from scratch: one cylinder primitive per cell of each region,
        /// all under a new Debug object parented to the root transform.
        /// </summary>
        public void DrawDebug()
        {
            if (_debugTransform != null)
            {
                ClearDebug();
            }

            _debugTransform = new GameObject("Debug").transform;
            _debugTransform.SetParent(_rootTransform);

            foreach (var area in _regions)
            {
                var region = area.Value.Region;
                for (var x = region.x; x < region.Right; x++)
                    for (var y = region.y; y < region.Bottom; y++)
                    {
                        var plane = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                        // The primitive starts at the scene root, so its local position is its
                        // world position, and SetParent keeps that world position by default.
                        plane.transform.localPosition = Converter.MapToWorld(new MapPoint(x, y));
                        plane.transform.SetParent(_debugTransform);
                    }
            }
        }

        /// <summary>
        /// The field is nulled before destroying so a later DrawDebug starts a new layer;
        /// destroying the parent object also removes every cylinder under it.
        /// </summary>
        public void ClearDebug()
        {
            if (_debugTransform != null)
            {
                var transform = _debugTransform.gameObject;
                _debugTransform = null;
                UnityEngine.Object.Destroy(transform);
            }
        }

        private void InitializeAllianceHall()
        {
            // Territory boundaries are inclusive corner points, so width and height add one:
            // FirstPoint (10,4) and SecondPoint (13,6) give a 4 by 3 region starting at (10,4).
            // Two halls at the same location make Dictionary.Add throw.
            foreach (var userAllianceHallInfoCropped in Context.UserAllianceHall.Collection)
            {
                var descriptor = _gd.GetAllianceHallKind(userAllianceHallInfoCropped.HallId);
                _regions.Add(userAllianceHallInfoCropped.Location, new MapRegionBonus
                {
                    BonusKind = (AllianceHallBonusKind)descriptor.AllianceHallBonusKind,
                    Region = new Region
                    {
                        x = descriptor.TeritoryBoundaries.FirstPoint.X,
                        y = descriptor.TeritoryBoundaries.FirstPoint.Y,
                        width = descriptor.TeritoryBoundaries.SecondPoint.X + 1 - descriptor.TeritoryBoundaries.FirstPoint.X,
                        height = descriptor.TeritoryBoundaries.SecondPoint.Y + 1 - descriptor.TeritoryBoundaries.FirstPoint.Y
                    }
                });
            }

            // Every region gets all four sides; the corner pieces each side adds depend on the
            // parity of the region's first and last columns.
            foreach (var mapRegionBonus in _regions.Values)
            {
                CreateLeft(mapRegionBonus);
                CreateRight(mapRegionBonus);
                CreateTop(mapRegionBonus);
                CreateBottom(mapRegionBonus);
            }
            
            // When the lifetime ends, the prefab handles for the three edge paths are fetched and
            // disposed.
            _lifetimeDefinition.Lifetime.AddAction(() =>
            {
                _resources.GetPrefab(_cornerEdgePath).Dispose();
                _resources.GetPrefab(_innerEdgePath).Dispose();
                _resources.GetPrefab(_outerEdgePath).Dispose();
            });

            // If DrawDebug ran before the context loaded, it drew from an empty dictionary, so the
            // layer is rebuilt now that the regions exist.
            if (_debugTransform != null)
            {
                DrawDebug();
            }
        }

        /// <summary>
        /// Picks the piece from each side's running counter: 0, 2 and 4 give the outer edge, 1 and
        /// 3 the inner edge.
        /// </summary>
        private string GetPath(int i)
        {
            return i % 2 == 0 ? _outerEdgePath : _innerEdgePath;
        }

        /// <summary>
        /// Reuses an edge component already on the object or adds one, then stores the path and map
        /// coordinates on it.
        /// </summary>
        private MapViewAllianceEdgeComponent AddPath(GameObject gameObject, string path, int x, int y)
        {
            var component = gameObject.GetComponent<MapViewAllianceEdgeComponent>();
            if (component == null)
            {
                component = gameObject.AddComponent<MapViewAllianceEdgeComponent>();
            }
            component.Path = path;
            component.X = x;
            component.Y = y;
            return component;
        }

        /// <summary>
        /// Assigns sharedMaterial, so no per-renderer copy of the material is made; any bonus kind
        /// other than the four handled ones falls back to the building material.
        /// </summary>
        private void SetMaterial(Transform transform, AllianceHallBonusKind bonusKind)
        {
            var renderer = transform.GetComponent<Renderer>();
            switch (bonusKind)
            {
                case AllianceHallBonusKind.BuildingBonusKind:
                renderer.sharedMaterial = _view.BuildingBonusKind;
                break;
                case AllianceHallBonusKind.MiningSpeedBonusKind:
                renderer.sharedMaterial = _view.MiningSpeedBonusKind;
                break;
                case AllianceHallBonusKind.ResearchBonusKind:
                renderer.sharedMaterial = _view.ResearchBonusKind;
                break;
                case AllianceHallBonusKind.TroopsTrainingBonusKind:
                renderer.sharedMaterial = _view.TroopsTrainingBonusKind;
                break;
                default:
                renderer.sharedMaterial = _view.BuildingBonusKind;
                break;
            }
        }
 
        /// <summary>
        /// Builds the left side along column region.x. The corner goes to the last row, turned 45
        /// degrees and shifted by (0.5,0,-0.5), when x is even, and to the first row at 135 degrees
        /// when x is odd.
        /// </summary>
        private void CreateLeft(MapRegionBonus value)
        {
            var region = value.Region;
            Transform transform;
            if (region.x % 2 == 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 45, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.x, region.MaxY))).ToVector3() + new Vector3(0.5f,0, -0.5f);
                SetMaterial(transform, value.BonusKind);
            }
            else
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 135, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.x, region.y))).ToVector3();
                SetMaterial(transform, value.BonusKind);
            }
            // One piece per row plus a connector between consecutive rows, so a side of h rows
            // uses 2h - 1 pieces; for three rows j runs 0 to 4, giving outer, inner, outer, inner,
            // outer.
            var j = 0;
            for (var i = region.y; i < region.Bottom; i++)
            {
                var mp = new MapPoint(region.x, i);
                var pos = Converter.MapToWorld(mp);
                transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 135, 0);
                transform.localPosition = pos;
                SetMaterial(transform, value.BonusKind);
                // The connector, shifted by (-1,0,-1) and turned to 315 degrees, is skipped after
                // the last row, which is where the count of 2h - 1 comes from.
                if (i + 1 < region.Bottom)
                {
                    transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                    transform.localPosition = (pos).ToVector3() + new Vector3(-1, 0, -1);
                    transform.localRotation = Quaternion.Euler(0, 315, 0);
                    SetMaterial(transform, value.BonusKind);
                }

            }
        }

        /// <summary>
        /// Mirrors CreateLeft on column MaxX: the corner choice depends on whether MaxX is odd, row
        /// pieces turn 315 degrees, and connectors shift by (1,0,-1) at 135 degrees.
        /// </summary>
        private void CreateRight(MapRegionBonus value)
        {
            var region = value.Region;
            Transform transform;
            if (region.MaxX % 2 != 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 225, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.MaxX, region.y))).ToVector3() + new Vector3(-0.5f,0, 0.5f);
                SetMaterial(transform, value.BonusKind);
            }
            else
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 315, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.MaxX - 0, region.MaxY))).ToVector3();
                SetMaterial(transform, value.BonusKind);
            }
            var j = 0;
            for (var i = region.y; i < region.Bottom; i++)
            {
                var mp = new MapPoint(region.MaxX, i);
                var pos = Converter.MapToWorld(mp);
                transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 315, 0);
                transform.localPosition = pos;
                SetMaterial(transform, value.BonusKind);
                if (i + 1 < region.Bottom)
                {
                    transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                    transform.localPosition = (pos).ToVector3() + new Vector3(1, 0, -1);
                    transform.localRotation = Quaternion.Euler(0, 135, 0);
                    SetMaterial(transform, value.BonusKind);
                }
            }
        }

        /// <summary>
        /// Builds the top side on row region.y. Corners are optional here: one near MaxX when MaxX
        /// is odd and one at the first cell when x is odd, so a region gets zero, one or two.
        /// </summary>
        private void CreateTop(MapRegionBonus value)
        {
            var region = value.Region;
            Transform transform;
            if (region.MaxX % 2 != 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 225, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.MaxX - 1, region.y))).ToVector3();
                SetMaterial(transform, value.BonusKind);
            }

            if (region.x % 2 != 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 135, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.x, region.y))).ToVector3() + new Vector3(0.5f,0, 0.5f);
                SetMaterial(transform, value.BonusKind);
            }
            var j = 0;
            // Only even columns get a piece; each can be followed by a connector to its right,
            // turned 405 degrees, which is the same turn as 45.
            for (var i = region.x; i < region.Right; i++)
            {
                if (i % 2 != 0)
                {
                    continue;
                }
                var mp = new MapPoint(i, region.y);
                var pos = Converter.MapToWorld(mp);
                transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 225, 0);
                transform.localPosition = pos;
                SetMaterial(transform, value.BonusKind);
                if (i + 1 < region.Right)
                {
                    // Odd columns were skipped, so i is even here and the connector is dropped
                    // only when the next column is the last one. For columns 10 through 13, column
                    // 10 gets a piece and a connector and column 12 a piece only.
                    if (i + 1 == (region.Right - 1) && i % 2 == 0)
                    {
                        continue;
                    }
                    transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                    transform.localPosition = (pos).ToVector3() + new Vector3(1, 0, 1);
                    transform.localRotation = Quaternion.Euler(0, 405, 0);
                    SetMaterial(transform, value.BonusKind);
                }
            }
        }

        /// <summary>
        /// Mirrors CreateTop on row MaxY: corners appear when x is even or MaxX is even, pieces sit
        /// on odd columns turned 405 degrees, and connectors shift by (1,0,-1) at 225 degrees.
        /// </summary>
        private void CreateBottom(MapRegionBonus value)
        {
            Region region = value.Region;
            Transform transform;
            if (region.x % 2 == 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 45, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.x + 1, region.MaxY))).ToVector3();
                SetMaterial(transform, value.BonusKind);
            }

            if (region.MaxX % 2 == 0)
            {
                transform = _resources.GetPrefab(_cornerEdgePath).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 315, 0);
                transform.localPosition = (Converter.MapToWorld(new MapPoint(region.MaxX, region.MaxY))).ToVector3() + new Vector3(-0.5f,0, -0.5f);
                SetMaterial(transform, value.BonusKind);
            }
            var j = 0;
            for (var i = region.x; i < region.Right; i++)
            {
                if (i % 2 == 0)
                {
                    continue;
                }
                var mp = new MapPoint(i, region.MaxY);
                var pos = Converter.MapToWorld(mp);
                transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                transform.localRotation = Quaternion.Euler(0, 405, 0);
                transform.localPosition = pos;
                SetMaterial(transform, value.BonusKind);
                if (i + 1 < region.Right)
                {
                    // i is odd here, so as in CreateTop the connector is dropped only when the
                    // next column is the last. For columns 10 through 13, column 11 gets a piece
                    // and a connector and column 13 a piece only.
                    if (i + 1 == (region.Right - 1) && i % 2 != 0)
                    {
                        continue;
                    }
                    transform = _resources.GetPrefab(GetPath(j++)).Instantiate<Transform>(_rootTransform);
                    transform.localPosition = (pos).ToVector3() + new Vector3(1, 0, -1);
                    transform.localRotation = Quaternion.Euler(0, 225, 0);
                    SetMaterial(transform, value.BonusKind);
                }
            }
        }
    }
}
