/*
 * Puts one building's view on a city plot and keeps it in step with the building's level. Each
 * level is mapped to a prefab path through CityBuildingPrefabProvider, and a new view is loaded
 * only when that path differs from the one last requested. Every loaded view lives in its own
 * child lifetime of the building's lifetime, so replacing it or disposing the building destroys
 * that view and drops its tap subscription. Level starts at 0, so nothing appears until
 * UpgradeToLevel is called with another level.
 */
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Action = System.Action;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.City
{
    /// <summary>
    /// A building standing on a city plot: it loads the view for its type and level at the plot,
    /// swaps the view when a level changes the look, and opens the building's window when the
    /// view is tapped.
    /// </summary>
    public class CityBuilding : global::System.IDisposable
    {
        /// <summary>
        /// The trigger of a building view's animators that plays its construction.
        /// </summary>
        private const string BuildTrigger = "Build";

        private readonly CityBuildingPrefabProvider _prefabProvider;
        private readonly global::Utils.ResourceManager _resourceManager;
        private readonly PlaceComponent _place;
        private readonly Transform _container;
        private readonly LifetimeDefinition _lifetimeDefinition;
        private readonly global::Utils.Signal _onLoaded;
        private readonly global::Utils.Signal _onLevelChanged;
        private readonly global::Utils.Signal _onViewChanged;
        /// <summary>
        /// Lifetime of the current view, a child of _lifetimeDefinition; null until the first load
        /// is requested.
        /// </summary>
        private LifetimeDefinition _viewLifetime;
        /// <summary>
        /// Path of the latest requested view, set before its load finishes, so asking again for the
        /// same path is skipped even while it is still loading.
        /// </summary>
        private string _viewPath;

        public CityBuilding(CityBuildingPrefabProvider prefabProvider, global::Utils.ResourceManager resourceManager,
            BuildingType buildingType, PlaceComponent place, Transform container, Lifetime lifetime)
        {
            _prefabProvider = prefabProvider;
            _resourceManager = resourceManager;
            _place = place;
            _container = container;
            // A child definition lets Dispose end this building's signals and view without ending
            // the caller's lifetime.
            _lifetimeDefinition = lifetime.Define();
            _onLoaded = new global::Utils.Signal(_lifetimeDefinition.Lifetime);
            _onLevelChanged = new global::Utils.Signal(_lifetimeDefinition.Lifetime);
            _onViewChanged = new global::Utils.Signal(_lifetimeDefinition.Lifetime);
            BuildingType = buildingType;
        }

        public BuildingType BuildingType { get; private set; }

        public int Level { get; private set; }

        public int PlaceId
        {
            get { return _place.PlaceID; }
        }

        /// <summary>
        /// The view on the map; null until it has loaded.
        /// </summary>
        public BuildingComponent BuildingComponent { get; private set; }

        public bool Loaded
        {
            get { return BuildingComponent != null; }
        }

        public void SubscribeOnLoaded(Lifetime lifetime, Action listener)
        {
            _onLoaded.Subscribe(lifetime, listener);
        }

        public void SubscribeOnLevelChanged(Lifetime lifetime, Action listener)
        {
            _onLevelChanged.Subscribe(lifetime, listener);
        }

        public void SubscribeOnViewChanged(Lifetime lifetime, Action listener)
        {
            _onViewChanged.Subscribe(lifetime, listener);
        }

        /// <summary>
        /// False when the building is already at that level.
        /// </summary>
        public bool UpgradeToLevel(int level)
        {
            if (level == Level)
                return false;

            Level = level;
            var path = _prefabProvider.GetPrefabPath(BuildingType, level);
            // Levels that map to the same path keep the current view, but listeners still hear of
            // the level change.
            if (path != _viewPath)
                LoadView(path);
            _onLevelChanged.Fire();
            return true;
        }

        public void StartBuildAnimation()
        {
            // Before the view loads there is nothing to animate, and the call is not kept for
            // later.
            if (!Loaded)
                return;

            // Every Animator in the view's hierarchy gets the trigger, child parts included.
            foreach (var animator in BuildingComponent.GetComponentsInChildren<Animator>())
            {
                animator.SetTrigger(BuildTrigger);
            }
        }

        public void Dispose()
        {
            _lifetimeDefinition.Terminate();
        }

        private void LoadView(string path)
        {
            // Ending the previous view lifetime runs its cleanup, destroying the old view if it
            // had loaded, before the new one is requested; BuildingComponent is null until the new
            // view arrives.
            if (_viewLifetime != null)
                _viewLifetime.Terminate();

            _viewPath = path;
            _viewLifetime = _lifetimeDefinition.Lifetime.Define();
            var lifetime = _viewLifetime.Lifetime;
            _resourceManager.GetPrefab(path).LoadAsync(lifetime, prefab =>
            {
                var view = prefab.Instantiate<BuildingComponent>(_container);
                view.transform.position = _place.transform.position;
                view.BuildingType = BuildingType;
                // The tap subscription ends with this view, so a replaced view no longer opens the
                // window.
                view.SubscribeOnClick(lifetime, OnClick);
                BuildingComponent = view;
                lifetime.AddAction(() =>
                {
                    // Cleared only while it still points at this view, never when it already holds
                    // another one.
                    if (BuildingComponent == view)
                        BuildingComponent = null;
                    Object.Destroy(view.gameObject);
                });
                // Both signals fire on every load, the first one and each later replacement.
                _onLoaded.Fire();
                _onViewChanged.Fire();
            });
        }

        private void OnClick()
        {
            // The tutorial hears of the tap first, as it does for a tap on an empty plot.
            Game.UI.Manager.NotifyOnTutorialAction(this);
            // Opens the tab for this building's type, with the plot as the cell id.
            Game.UI.GetBuildingTab(BuildingType).Open(new CityCellId { Id = PlaceId }, -1);
            // Remembers the plot id and its world position through CityRoot.
            Game.CityRoot.SetLastPlaceInfo(PlaceId, _place.transform.position);
        }
    }
}
