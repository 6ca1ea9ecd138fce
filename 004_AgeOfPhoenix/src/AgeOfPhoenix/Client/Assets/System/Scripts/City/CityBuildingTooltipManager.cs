/*
 * Keeps one level-flag tooltip for each building place in the city, in step with the buildings
 * manager. Its added, removed and upgraded signals create, dispose or refresh tooltips, which are
 * stored in a map keyed by place id. All tooltip views come from one prefab pool and are parented
 * under the given container. The subscriptions and the map-clearing action are tied to a child
 * lifetime of the one passed in.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Client.Api.Lifetimes;

using UnityEngine;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.City
{
    public class CityBuildingTooltipManager
    {
        private readonly GameObject _levelFlagContainer;
        private readonly Transform _poolContainer;
        private readonly Dictionary<int, CityTooltip> _map;
        private readonly PrefabPoolFactory _prefabPoolFactory;
	    private readonly Lifetime _lifetime;
	
        private LifetimeDefinition _lifetimeDefinition;

	    private CityRootBuildingsManager _buildingsManager;
    
        public CityBuildingTooltipManager(Lifetime lifetime, CityRootBuildingsManager buildingsManager, GameObject container, GameObject prefab, Transform poolContainer)
        {
            _map = new Dictionary<int, CityTooltip>();
	        _lifetimeDefinition = lifetime.Define();
	        _lifetime = _lifetimeDefinition.Lifetime;
            _buildingsManager = buildingsManager;
            _levelFlagContainer = container;
            _poolContainer = poolContainer;
            _prefabPoolFactory = new PrefabPoolFactory(prefab);

            _buildingsManager.SubscribeOnAdded(_lifetime, BuildingAddHandler);
		    _buildingsManager.SubscribeOnRemove(_lifetime, BuildingRemoveHandler);
            _buildingsManager.SubscribeOnBuildingUpgraded(_lifetime, BuildingUpdateHandler);

		    _lifetime.AddAction(()=>
		    {
			    _map.Clear();
		    });
        }

        public void UpdatePosition()
        {
            foreach (CityTooltip tooltip in _map.Values)
            {
                tooltip.UpdatePosition();
            }
        }
	
        /// <summary>
        /// Registers the tooltip under the building's place id, replacing any entry already stored
        /// for that id.
        /// </summary>
        private void Add(CityBuilding building)
        {
	       CityTooltip tooltip = new CityTooltip(_lifetime, _prefabPoolFactory, building, _levelFlagContainer.transform);
	       _map[building.PlaceId] = tooltip;
			
	        // An unloaded building has no view to attach to yet, so Load waits for its loaded
	        // signal. The child lifetime is terminated inside the handler, so the handler runs
	        // only once.
	        if (!building.Loaded)
	        {
			    var childLifetime = _lifetime.Define();
			    building.SubscribeOnLoaded(childLifetime.Lifetime,() =>
		        {
				    childLifetime.Terminate();
				    tooltip.Load();
		        });
	        }
	        else
	        {
	            tooltip.Load();
	        }
        }
	
        /// <summary>
        /// Disposing ends the tooltip's lifetime, which returns its pooled view, before the entry
        /// is dropped. Unknown place ids are ignored.
        /// </summary>
        private void BuildingRemoveHandler(int placeId)
        {
            CityTooltip tooltip;
            if (_map.TryGetValue(placeId, out tooltip))
            {
                tooltip.Dispose();
                _map.Remove(placeId);
            }
        }

        private void BuildingAddHandler(CityBuilding building)
        {
            Add(building);
        }
	
        /// <summary>
        /// The upgrade signal carries no building, and any tooltip's building requirements may
        /// depend on the upgraded building, so every tooltip re-checks its buildable flag.
        /// </summary>
        private void BuildingUpdateHandler()
        {
            foreach (var tooltip in _map.Values)
            {
                tooltip.UpdateRequirement();
            }
        }
    }
}
