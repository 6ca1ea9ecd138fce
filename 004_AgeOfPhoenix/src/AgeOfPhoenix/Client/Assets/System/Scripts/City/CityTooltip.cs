/*
 * Drives one pooled level-flag view for a single city building. It shows the level number, hides
 * the flag at level 0, marks whether the next level is buildable, and pins the flag to the
 * building's screen position through viewport anchors. A view exists only between Load and Unload,
 * and every refresh is skipped while none is held. The building's loaded and level-changed signals
 * trigger refreshes. Dispose ends the tooltip's child lifetime, which runs Unload and returns the
 * view to the pool.
 */
using System.Diagnostics;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.City
{
    public class CityTooltip
    {
        private CityBuilding _building;
        private Transform _container;
        private Utils.PrefabPoolFactory _prefabPoolFactory;

        private BuildingLevelIconComponent _instance;
        private RectTransform _transfrom;

        private LifetimeDefinition _lifetimeDefinition;
        private readonly Lifetime _lifetime;
        private bool _loaded;

        public CityTooltip(Lifetime lifetime, Utils.PrefabPoolFactory prefabPoolFactory, CityBuilding building, Transform container)
        {
            _lifetimeDefinition = lifetime.Define();
            _lifetime = _lifetimeDefinition.Lifetime;
            // Registered before the subscriptions below, so ending the lifetime always returns the
            // view.
            _lifetime.AddAction(Unload);

            _prefabPoolFactory = prefabPoolFactory;
            _building = building;
            _container = container;

            _building.SubscribeOnLoaded(_lifetime, Update);
            _building.SubscribeOnLevelChanged(_lifetime, Update);
        }

        public void Load()
        {
            // The pooled object is activated explicitly here, then Update may hide it again at
            // level 0.
            _instance = _prefabPoolFactory.Instantiate<BuildingLevelIconComponent>();
            _instance.gameObject.SetActive(true);

            _transfrom = _instance.GetComponent<RectTransform>();
            // With worldPositionStays false, the RectTransform keeps its local layout values under
            // the container.
            _transfrom.SetParent(_container, false);
            _loaded = true;

            Update();
        }

        /// <summary>
        /// The Conditional attribute keeps calls only in editor builds. It names the object like
        /// "[12]&lt;type&gt;-3".
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        private void SetName()
        {
            _instance.gameObject.name = "[" + _building.PlaceId + "]" + _building.BuildingType + "-" + _building.Level;
        }

        public void UpdatePosition()
        {
            // Needs both the building's view and this tooltip's own view.
            if (_building.Loaded && _loaded)
            {
                Vector2 pos;
                // Falls back to the building's own transform when no icon point is assigned.
                if (_building.BuildingComponent.LevelIconPoint != null)
                {
                    pos = _building.BuildingComponent.LevelIconPoint.position;
                }
                else
                {
                    pos = _building.BuildingComponent.transform.position;
                }

                // Viewport coordinates run from 0 to 1. Setting anchorMin and anchorMax to the
                // same point pins the flag there, so (0.5, 0.5) anchors it at the screen center.
                var viewportPosition = (Vector2)Game.CityRoot.Viewport.Camera.WorldToViewportPoint(pos);
                _transfrom.anchorMin = viewportPosition;
                _transfrom.anchorMax = viewportPosition;
            }
        }

        /// <summary>
        /// At max level the flag is false without any validation; for example, level 3 with
        /// MaxLevel 3. Otherwise the next level is validated at the current time, and only a failed
        /// BuildingRequirement clears the flag. Other failed requirement kinds leave it true.
        /// </summary>
        public void UpdateRequirement()
        {
            if (_instance != null)
            {
                bool isBuildable = true;
                if (_building.Level >= Game.Data.GetDescriptorForBuilding(_building.BuildingType).MaxLevel)
                {
                    isBuildable = false;
                }
                else
                {
                    ValidationResult validationResult = Game.RequirementsManager.ValidateBuildingRequirements(
                        _building.BuildingType, _building.Level + 1, Game.TimeSource.Now);
                    if (!validationResult.AreRequirementsSatisfied)
                    {
                        if (validationResult.FailedRequirements.Any(req => req is BuildingRequirement))
                        {
                            isBuildable = false;
                        }
                    }
                }

                _instance.SetFlagState(isBuildable);
            }
        }

        public void Dispose()
        {
            _lifetimeDefinition.Terminate();
        }

        /// <summary>
        /// Refreshes the flag, the level number and visibility, with level 0 hiding the view, then
        /// the position.
        /// </summary>
        private void Update()
        {
            if (_instance != null)
            {
                UpdateRequirement();
                _instance.SetLevelNumber(_building.Level);
                _instance.gameObject.SetActive(_building.Level > 0);
                UpdatePosition();
            }
        }

        /// <summary>
        /// Nulling the view and transform makes UpdatePosition, UpdateRequirement and Update skip
        /// until the next Load.
        /// </summary>
        private void Unload()
        {
            if (_instance != null)
            {
                _prefabPoolFactory.Release(_instance);
                _instance = null;
                _transfrom = null;
                _prefabPoolFactory.Collect();
                _loaded = false;
            }
        }
    }
}
