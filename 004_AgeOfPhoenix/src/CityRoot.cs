/*
 * Scene root of the city. Awake builds the buildings manager and the tooltip manager over the
 * scene's place components, wires the manager's signals to sounds and tooltip repositioning,
 * registers this object as the game's city, and deactivates it. Start then loads the existing
 * buildings, after all subscriptions are in place. Other code queries buildings, places and free
 * cells through this object. OnDestroy unregisters it and ends the lifetime that owns both
 * managers.
 */
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.City;

using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.System.Scripts.Components.City;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;

public class CityRoot : RootBase
{
	public GameObject Places;
	public GameObject Buildings;
	public CityViewport Viewport;
	public CityDragPanel DragPanel;
	public BitBenderGames.MobileTouchCamera TouchCamera;

    public GameObject LevelFlagContainer;
    public GameObject LevelFlag;

    [SerializeField]
    private AudioItemProp _buildingStarted;
	[SerializeField]
	private AudioItemProp _buildingDestroyed;
	
    public int LastActivePlaceID
    {
        get { return _buildingsManager.LastActivePlaceId; }
    }
	
	private LifetimeDefinition _lifetime;
    private Vector3 _lastViewposrPosition;
    private float _lastViewportSize;
    private CityRootBuildingsManager _buildingsManager;
    private CityBuildingTooltipManager _tooltipManager;
    private PlaceComponent[] _places;
    private Transform _poolContainer;

    private void Awake()
    {
        // The touch camera updates only while no UI controller is active.
        TouchCamera.NeedUpdate = () => !Game.UI.Manager.HasActiveController;
        _lifetime = Game.Lifetime.Define();
        
        // The pool holder is parented under this root.
        _poolContainer = new GameObject("Pool").transform;
        _poolContainer.SetParent(transform, false);
        _places = Places.GetComponentsInChildren<PlaceComponent>();
        _buildingsManager = new CityRootBuildingsManager(_lifetime.Lifetime, _places, 
            Game.State.City, Buildings, _poolContainer);

        // Created before Load runs in Start, so it receives _onAdded for every pre-existing
        // building.
        _tooltipManager = new CityBuildingTooltipManager(_lifetime.Lifetime, _buildingsManager, LevelFlagContainer, LevelFlag, _poolContainer);

        // Tooltips are repositioned after every cell change.
        _buildingsManager.SubscibeOnChanged(_lifetime.Lifetime, _tooltipManager.UpdatePosition);

        _buildingsManager.SubscribeOnBuildingStarted(_lifetime.Lifetime, () =>
        {
            _buildingStarted.Play(this);
        });
        
        // Upgrades play the same sound as a building start.
        _buildingsManager.SubscribeOnBuildingUpgraded(_lifetime.Lifetime, () =>
        {
            _buildingStarted.Play(this);
        });
        
        _buildingsManager.SubscribeOnBuildingDestroyed(_lifetime.Lifetime, () =>
        {
            _buildingDestroyed.Play(this);
        });
        
        Game.Internal.City = this;
        Deactivate();
    }

    private void Start()
	{
	    _buildingsManager.Load();
	}

	public void ResetInputData()
	{
		TouchCamera.StopScrolling();
		DragPanel.ResetInput();
	}
    
    public void SetLastPlaceInfo(int placeID, Vector3 placePosition)
    {
        _buildingsManager.LastActivePlaceId = placeID;
    }

    public bool IsBuildingAlreadyExist(BuildingType buildingType)
    {
        return _buildingsManager.IsBuildingAlreadyExist(buildingType);
    }

    public bool IsLastBuilding(BuildingType buildingType)
    {
        return _buildingsManager.IsLastBuilding(buildingType);
    }

    /// <summary>
    /// Scans place ids from the highest down to 0, skipping missing ids and occupied places. The
    /// first free place whose ExactBuilding matches wins, or else one whose PlaceType value plus
    /// one equals the descriptor's Slot value. For example, with places 0 to 7 where place 7 is
    /// taken and place 6 has PlaceType 1, a Slot of 2 returns 6. Returns null when nothing fits.
    /// </summary>
    public CityCellId GetFreeCellIdForBuild(BuildingType buildingType)
    {
        var descriptor = Game.Data.GetAllBuildingDescriptors().Find(bd => bd.BuildingType == buildingType);

        var count = _places.Max(c => c.PlaceID);
        for (int i = count; i >= 0; i--)
        {
            var place = _places.FirstOrDefault(c => c.PlaceID == i);
            
            if(place == null || GetBuildingComponent(i) != null) continue;
            
            if (place.ExactBuilding == buildingType)
            {
                return new CityCellId(i);
            }
            else if ((int)place.PlaceType + 1 == (int)descriptor.Slot)
            {
                return new CityCellId(i);
            }
        }

        return null;
    }
    
    private void OnDestroy()
	{
	    Game.Internal.City = null;
		if (_lifetime != null)
		{
			_lifetime.Terminate();
		}
	}

	public CityBuilding GetBuilding(int placeId)
	{
		return _buildingsManager.GetBuildingByPlaceId(placeId);
	}

	public BuildingComponent GetBuildingComponent( int placeId )
	{
	    return _buildingsManager.GetBuildingComponent(placeId);
	}
    
    public PlaceComponent GetPlaceComponent(int placeId)
    {
        // First throws when no place has that id.
        return _places.First(place => place.PlaceID == placeId);
    }
    
	/// <summary>
	/// Repositions tooltips only when the viewport has moved or resized since the last check.
	/// LateUpdate runs after every Update, so camera moves made this frame are already applied.
	/// </summary>
	private void LateUpdate()
	{
		if (Viewport.Position == _lastViewposrPosition && Viewport.Size == _lastViewportSize)
		{
			return;
		}
		_lastViewposrPosition = Viewport.Position;
		_lastViewportSize = Viewport.Size;

		_tooltipManager.UpdatePosition();
	}
}
