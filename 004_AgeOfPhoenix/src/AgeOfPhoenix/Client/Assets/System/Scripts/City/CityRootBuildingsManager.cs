/*
 * Mirrors the city's cell state as building views on the scene's place components, keyed by place
 * id. Load builds views for cells that already hold buildings. After that, the city manager's
 * cell-change callbacks add, upgrade, animate or remove buildings, and fire the signals that the
 * tooltip manager and city root listen to. A change to any building's view schedules a sort on the
 * next frame, which renumbers the draw order of loaded buildings by Y position. The signals, the
 * cell subscription and the map-clearing action all live on a child lifetime of the one passed in.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Client.Api.Lifetimes;

using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using Utils;
using Action = System.Action;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.City
{
    public class CityRootBuildingsManager
    {
        private readonly CityBuildingPrefabProvider _prefabProvider;
        private readonly Utils.ResourceManager _resourceManager;
	    /// <summary>
	    /// Holds an entry only while the manager has a building view for that place. Both Add paths
	    /// and Remove keep it current.
	    /// </summary>
	    private readonly Dictionary<int, CityBuilding> _map;
	    private readonly PlaceComponent[] _places;
	    private readonly GameObject _container;
	    private readonly Transform _poolContainer;

	    private readonly Signal _onChanged;
	    private readonly Signal _onBuildingStarted;
	    private readonly Signal _onBuildingDestroyed;
	    private readonly Signal _onBuildingUpgraded;
	    /// <summary>
	    /// _onAdded carries the new building and _onRemoved the freed place id. The other signals
	    /// carry no payload.
	    /// </summary>
	    private readonly Signal<CityBuilding> _onAdded;
	    private readonly Signal<int> _onRemoved;
		private readonly Lifetime _lifetime;
	    /// <summary>
	    /// Non-null exactly while a sort is pending, so it also serves as the "already scheduled"
	    /// flag for Sort.
	    /// </summary>
	    private LifetimeDefinition _sortLifetime;
		
	
		public CityRootBuildingsManager(Lifetime lifetime, 
			PlaceComponent[] places, ClientCityManager stateCity, GameObject container, Transform poolContainer)
		{
			var lifetimeDefinition = lifetime.Define();
			_lifetime = lifetimeDefinition.Lifetime;
			
			_onChanged = new Signal(lifetimeDefinition.Lifetime);
			_onBuildingStarted = new Signal(lifetimeDefinition.Lifetime);
			_onBuildingDestroyed = new Signal(lifetimeDefinition.Lifetime);
			_onBuildingUpgraded = new Signal(lifetimeDefinition.Lifetime);
			_onAdded = new Signal<CityBuilding>(lifetimeDefinition.Lifetime);
			_onRemoved = new Signal<int>(lifetimeDefinition.Lifetime);

			_places = places;
			_container = container;
			_poolContainer = poolContainer;
			_map = new Dictionary<int, CityBuilding>();
			_prefabProvider = new CityBuildingPrefabProvider();
			_resourceManager = new Utils.ResourceManager(Game.CoroutineProvider);
	
			// Subscribed last, after every field the handler uses has been set.
			stateCity.ListenCityCellChange(lifetimeDefinition.Lifetime, ListenCityCellChangeHandler);
			
			_lifetime.AddAction(()=>
			{
			    _map.Clear();
			});
		}

        /// <summary>
        /// Only stored here. CityRoot sets it and reads it back.
        /// </summary>
        public int LastActivePlaceId { get; set; }

	    public void SubscribeOnBuildingUpgraded( Lifetime lifetime, Action listener )
		{
			_onBuildingUpgraded.Subscribe( lifetime, listener );
		}

		public void SubscibeOnChanged( Lifetime lifetime, Action listener )
		{
			_onChanged.Subscribe( lifetime, listener );
		}
	    
		public void SubscribeOnAdded( Lifetime lifetime, global::System.Action<CityBuilding> listener )
	    {
		    _onAdded.Subscribe( lifetime, listener );
	    }
		
		public void SubscribeOnRemove( Lifetime lifetime, global::System.Action<int> listener )
	    {
		    _onRemoved.Subscribe( lifetime, listener );
	    }
		
		public void SubscribeOnBuildingStarted( Lifetime lifetime, Action listener )
		{
		    _onBuildingStarted.Subscribe( lifetime, listener );
		}

		public void SubscribeOnBuildingDestroyed( Lifetime lifetime, Action listener )
		{
		    _onBuildingDestroyed.Subscribe( lifetime, listener );
		}


		/// <summary>
		/// Copies each scene place's cell state. Where the cell holds a building, it turns off the
		/// place's 2D collider and adds the view. Places without a cell are skipped. Each Add fires
		/// _onAdded, so listeners must subscribe before this runs, which CityRoot does in Awake
		/// before calling this in Start.
		/// </summary>
		public void Load()
		{
			var cellId = new CityCellId();
			var cities = Game.State.City;
		    
			foreach (var placeComponent in _places)
			{
				cellId.Id = placeComponent.PlaceID;
				var cell = cities.GetCell(cellId);
				if (cell != null)
				{
					placeComponent.State = cell.State;
					if (cell.Building != null)
					{
						placeComponent.GetComponent<Collider2D>().enabled = false;
						Add(cell.Building.BuildingType, cell.Building.Level, placeComponent);
					}
				}
			}
		}

		/// <summary>
		/// True only for exactly one match. Two buildings of the type give 2 and false, and none
		/// gives 0 and false.
		/// </summary>
		public bool IsLastBuilding(BuildingType buildingType)
		{
			int count = 0;
			foreach (var building in _map.Values)
			{
				if (building.BuildingType == buildingType)
				{
					count++;
				}
			}

			return count == 1;
		}

		public bool IsBuildingAlreadyExist(BuildingType buildingType)
		{
			foreach (var building in _map.Values)
			{
				if (building.BuildingType == buildingType)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns null when the place holds no building.
		/// </summary>
		public BuildingComponent GetBuildingComponent(int placeId)
		{
			CityBuilding building;
			if (_map.TryGetValue(placeId, out building))
			{
				return building.BuildingComponent;
			}
			return null;
		}
	    
	    public CityBuilding GetBuildingByPlaceId(int placeId)
	    {
	        CityBuilding building;
	        _map.TryGetValue(placeId, out building);
	        return building;
	    }
	    
		/// <summary>
		/// Subscribes to view changes before UpgradeToLevel, so any view change from the level-up
		/// already schedules a sort. The map is filled before _onAdded fires, so listeners can look
		/// the building up by place id.
		/// </summary>
		private void Add(BuildingType buildingType, int level, PlaceComponent place)
		{
		    var building = new CityBuilding(_prefabProvider, _resourceManager, buildingType, place, _container.transform, _lifetime);
			building.SubscribeOnViewChanged(_lifetime, Sort);
			_map[place.PlaceID] = building;
            building.UpgradeToLevel(level);

            _onAdded.Fire(building);
		}
	
		/// <summary>
		/// The map entry is removed before disposing and firing, so listeners that query this place
		/// id get null. Does nothing if the place is empty.
		/// </summary>
		private void Remove(int placeId)
		{
		    var building = GetBuildingByPlaceId(placeId);
		    if (building != null)
		    {
		        _map.Remove(placeId);
		        building.Dispose();
		        _onRemoved.Fire(placeId);
                _onBuildingDestroyed.Fire();
		    }
		}

	    /// <summary>
	    /// Unlike Load, this path also marks the place Taken. It reads the building type and level
	    /// from the cell's building.
	    /// </summary>
	    private void Add(CityCellId cellId, CityCell cityCell)
	    {
	        PlaceComponent place = GetPlaceById(cellId.Id);
	        place.State = cityCell.State;
	        place.PlaceState = PlaceState.Taken;
	        Add(cityCell.Building.BuildingType, cityCell.Building.Level, place);
        }

		private void ListenCityCellChangeHandler(CityCellId cellId, CityCell cityCell)
		{
		    CityBuilding building = GetBuildingByPlaceId(cellId.Id);
	        PlaceComponent place = GetPlaceById(cellId.Id);
		    
		    place.State = cityCell.State;
	        
			switch (cityCell.State)
			{
			// A new building fires "started". An existing one fires "upgraded" only when
			// UpgradeToLevel returns true for the cell's level.
			case BuildingCellState.Normal:
			    if (building == null)
			    {
			        Add(cellId, cityCell);
	                _onBuildingStarted.Fire();
			    }
			    else
			    {
			        if (building.UpgradeToLevel(cityCell.Building.Level))
			        {
			            _onBuildingUpgraded.Fire();
			        }   
			    }
		        break;
		    // "Started" fires whether the building is new or was already present.
		    case BuildingCellState.Building:
				if( building == null )
				{
				    Add( cellId, cityCell );
				}
				else
				{
		           building.StartBuildAnimation(); 
				}
				_onBuildingStarted.Fire();
			    break;
		    // The view is removed as soon as deconstruction begins.
		    case BuildingCellState.Deconstructing:
				Remove( cellId.Id );
			    break;
			// Only animates here. The new level is applied later by the Normal case, through
			// UpgradeToLevel.
			case BuildingCellState.Upgrading:
				if( building != null )
				{
				    building.StartBuildAnimation ();
				}
				break;
			}
			// Fires after every cell change, including states no case handles. CityRoot uses it to
			// reposition tooltips.
			_onChanged.Fire();
		}
	    
		/// <summary>
		/// Linear scan over the places. Returns null for an unknown id.
		/// </summary>
		private PlaceComponent GetPlaceById(int placeId)
		{
			foreach (var place in _places)
			{
			    if (place.PlaceID == placeId)
				{
					return place;
				}
			}
			return null;
		}
	
		/// <summary>
		/// Do sort on next frame to process all subscriptions 
		/// </summary>
		private void Sort()
		{
	        // Coalesces many view changes into one pass: only the first call starts the coroutine,
	        // and later calls see _sortLifetime set and return. The lifetime action stops the
	        // coroutine and clears the field, also when the manager's own lifetime ends first.
	        if (_sortLifetime == null)
	        {
	            _sortLifetime = _lifetime.Define();
	            Coroutine coroutine = Game.Root.StartCoroutine(SortHandler());
	            _sortLifetime.Lifetime.AddAction(() =>
	            {
	                Game.Root.StopCoroutine(coroutine);
	                _sortLifetime = null;
	            });
	        }
	    }

		private IEnumerator SortHandler()
		{
		    // Waits one frame so every change raised in this frame is covered.
		    yield return null;
		    // Terminating clears _sortLifetime, so a Sort call made after this point schedules a
		    // fresh pass.
		    if (_sortLifetime != null)
		    {
		        _sortLifetime.Terminate();
		    }
			// Unloaded buildings are left out of the numbering.
			var buildings = _map.Values.Where(b => b.Loaded);
			// Highest Y comes first. For example, Y values 5, 2 and -1 receive Order 0, 1 and 2.
			var sorted = buildings.OrderByDescending(b => b.BuildingComponent.YPosition);
			int index = 0;
			foreach (var building in sorted)
			{
				building.BuildingComponent.Order = index;
				index++;
			}
		}
	}
}
