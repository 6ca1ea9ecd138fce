/*
 * Backs one building slot in a city cell list, exposing bindable values that are recomputed from
 * the cell, its id and its building type whenever the UI rebinds. Each Init overload stores those
 * three values and marks the slot active when its id matches the given active one. It then rebinds
 * and tints the preview through SetImageEffect. Taps go to OpenInfo for existing buildings and to
 * AddNew for construction.
 */
using System.Linq;
using Binding;
using UnityEngine;
using UnityEngine.UI;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts;

public class CityCellTypeBuilding : APropertyBindableBehaviour
{
	#region Bindable Properties

	[Bindable(ReturnType = typeof(ButtonType))]
	System.Enum ButtonState
	{
		// Any state other than EmptyCell, including upgrading, shows the upgrade button.
		get { return _cell.State == BuildingCellState.EmptyCell ? ButtonType.Empty : ButtonType.Upgrade; }
	}

	[Bindable]
	AsyncSprite Icon
	{
		get { return IconPreloader.LoadIcon(_cellId); }
	}

	[Bindable]
	string Level
	{
		get { return _cell.Building.Level.ToString(); }
	}

	[Bindable]
	bool IsActive
	{
		get;
		set;
	}

	[Bindable]
	string Count
	{
		// Counts every cell in the city holding this building type, not just this one.
		get { return Game.State.City.GetAllCellsforBuilding(_buildingType).Count.ToString(); }
	}

	[Bindable]
	bool CanUpgrade
	{
		get
		{
			if (_cell == null)
			{
				return false;
			}
			bool result = true;
			// A building at max level cannot upgrade; otherwise the next level is validated at the
			// current time, e.g. level 4 checks level 5's requirements.
			if (_cell.Building.Level >= Game.Data.GetDescriptorForBuilding(_buildingType).MaxLevel)
			{
				result = false;
			}
			else
			{
				var validation = Game.RequirementsManager.ValidateBuildingRequirements(_buildingType,
					_cell.Building.Level + 1, Game.TimeSource.Now);
				// Only a failed BuildingRequirement blocks the upgrade; other failed requirements
				// still leave the result true.
				if (!validation.AreRequirementsSatisfied && validation.FailedRequirements.Any(req => req is BuildingRequirement))
				{
					result = false;
				}
			}
			return result;
		}
	}
	
	[Bindable]
	bool IsCellUpgrading
	{
		get { return _cell.State == BuildingCellState.Upgrading; }
	}

	#endregion

	#region Private Fields

	[SerializeField]
	private Image _prewiew;
	
	private ButtonType _buttonMode;
	private CityCell _cell;
	private CityCellId _cellId;
	private BuildingType _buildingType;

	#endregion

	#region Public Methods

	public void Init(CityCell cell, BuildingType cellType, CityCellId activeCellId)
	{
		_buildingType = cellType;
		_cell = cell;
		_cellId = Game.State.City.GetCellId(_cell);
		IsActive = _cellId.Id.Equals(activeCellId.Id);
		MakeBindReadyAndRebindAll();
		SetImageEffect();
	}

	public void Init(BuildingData cellData, BuildingData activeCellData)
	{
		_buildingType = cellData.Type;
		_cell = Game.State.City.GetCell(cellData.CellId);
		_cellId = cellData.CellId;
		// Unlike the other overloads, this one also requires the building type to match, not only
		// the cell id.
		IsActive = activeCellData.Type == _buildingType && _cellId.Id.Equals(activeCellData.CellId.Id);
		MakeBindReadyAndRebindAll();
		SetImageEffect();
	}

	private void SetImageEffect()
	{
		// Empty cells keep the shared material untouched.
		if (_cell.State == BuildingCellState.EmptyCell)
		{
			return;
		}

		// Copies the material so the shader values below change this preview only, not every image
		// sharing the original.
		_prewiew.material = new Material(_prewiew.material);
		
		// Both flags are reset first, so only the branch below decides them: upgrading sets both,
		// and upgradable sets only _Arrows.
		_prewiew.material.SetFloat("_Arrows", 0);
		_prewiew.material.SetFloat("_Arrows_full", 0);

		if (_cell.State == BuildingCellState.Upgrading)
		{
			_prewiew.material.SetFloat("_Arrows", 1);
			_prewiew.material.SetFloat("_Arrows_full", 1);
		}
		else if (CanUpgrade)
		{
			_prewiew.material.SetFloat("_Arrows", 1);
		}
	}

	public void Init(BuildingWithCell building, BuildingType cellType, CityCellId activeCellId)
	{
		_cell = building.Cell;
		_buildingType = cellType;
		_cellId = building.CellId;
		IsActive = _cellId.Id.Equals(activeCellId.Id);
		MakeBindReadyAndRebindAll();
		SetImageEffect();
	}

	public void OpenInfo()
	{
		// The mode follows the cell's state when tapped, as the ButtonState binding shows it.
		_buttonMode = (ButtonType)ButtonState;
		// An empty slot does nothing here; construction goes through AddNew.
		if (_buttonMode == ButtonType.Upgrade)
		{
			Game.UI.GetBuildingTab(_buildingType).Open(_cellId, -1);
		}
	}

	public void AddNew()
	{
		var targetRoot = Game.TutorialManager.TutorialCityController.GetPlaceById(_cellId.Id);
		// The place's id and world position are recorded on the city root after the construction
		// tab opens.
		var place = Game.CityRoot.GetPlaceComponent(_cellId.Id);
		Game.UI.Manager.NotifyOnTutorialAction(this);
		Game.UI.GetTabForConstruction(_buildingType).OpenForConstruction(_buildingType);
		Game.CityRoot.SetLastPlaceInfo(place.PlaceID, place.transform.position);
	}
	
	#endregion
}
