/*
 * Shows one building or research in an info tab: icon, description, level, current-to-next boost
 * values and upgrade requirements, or a running upgrade or deconstruction timer. The Open
 * overloads wrap their target, and ActivateCore picks Build, Upgrade or Research mode from what it
 * receives. It fills the shared fields (_contentType, _buildingType, _buildingCellId, _researchId,
 * _nextLevel, _windowState) that every bindable property reads. CheckBuildingState and
 * CheckResearchState then choose between a timer and UpdateContent, which fills the requirement
 * and boost panels and rebinds. Afterwards, listeners tied to the tab's Lifetime keep the view in
 * step with city-cell or research changes.
 */
using System;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components;
using I2.Loc;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.Descriptors;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;
using UnityEngine.UI;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class GeneralInfoTab : ATab, ITutorialValueObject
	{
		/// <summary>
		/// Where this tab stands in the GeneralInformation window (UIPrefabsConfig), for GetTab.
		/// </summary>
		public enum Tabs
		{
			ResearchDescription,
		}

		#region Fields & Properties [SerializeField] protected

		[SerializeField] protected UpgradePanel _upgradePanel;
		[SerializeField] protected UpgradeBoostsPanel _boostsPanel;
		[SerializeField] protected TimerWidget _upgradeTimer;
		[SerializeField] protected ParticleSystem _splashEffect;
		[SerializeField] protected ScrollRect _scroll;

		protected MelteLio.StrategyX.Common.Api.BuildingType _buildingType;
		protected CityCellId _buildingCellId;
		protected ResearchId _researchId;
		protected ContentType _contentType;
		protected WindowState _windowState;
		/// <summary>
		/// The level the next upgrade would reach: current level + 1, or 1 for a building not yet
		/// built. The level texts show _nextLevel - 1 as the current level.
		/// </summary>
		protected int _nextLevel;
		/// <summary>
		/// Set to -1 when no target level is given. When it is above 0, reaching that level closes
		/// the parent window (see NeedGoBackInUIHistoryByDependenceBranch).
		/// </summary>
		protected int _requirementObjectLevel;

		[Binding.Bindable]
		protected AsyncSprite Icon
		{
			get
			{
				// The icon is looked up by building type while constructing, by cell for an
				// existing building, and by research descriptor for research. Any other content
				// type gives null.
				switch (_contentType)
					{
						case ContentType.Build:
							return IconPreloader.LoadIcon(_buildingType);

						case ContentType.Upgrade:
							return IconPreloader.LoadIcon(_buildingCellId);

						case ContentType.Research:
							return IconPreloader.LoadIcon(Data.GetDescriptorForResearch(_researchId.Id));
					}

				return null;
			}
		}

		[Binding.Bindable]
		bool CanUpgradeByGold
		{
			get
			{
				// Gold upgrades are offered only while no tutorial is running.
				return TutorialManager.TutorialInProgress == false;
			}
		}

		[Binding.Bindable]
		protected string Description
		{
			get
			{
				// Build and Upgrade modes both take their description from the building type.
				return _contentType == ContentType.Research
						? Data.GetDescriptorForResearch(_researchId.Id).GetLocalizedDescription()
						: _buildingType.GetFullLocalizedDescription();
			}
		}



		[Binding.Bindable]
		protected string LevelText
		{
			get
			{
				// Build mode and an unbuilt building show nothing. For example, Upgrade with
				// _nextLevel 4 and max 10 formats 3 and 10 into LevelOfMax. Research at _nextLevel
				// 1 still shows level 0.
				if (_contentType != ContentType.Build)
				{
					if (_nextLevel <= 1 && _contentType == ContentType.Upgrade)
						return string.Empty;

					int maxLevel = _contentType == ContentType.Upgrade ? Data.GetMaxLevel(_buildingType) : Data.GetMaxLevel(_researchId.Id);

					return string.Format(ScriptLocalization.LevelOfMax, _nextLevel - 1, maxLevel);
				}

				return string.Empty;
			}
		}

		[Binding.Bindable]
		protected string LevelOnlyText
		{
			get
			{
				if (_contentType != ContentType.Build)
				{
					if (_nextLevel <= 1 && _contentType == ContentType.Upgrade)
						return string.Empty;

					return (_nextLevel - 1).ToString();
				}

				return string.Empty;
			}
		}

		[Binding.Bindable]
		protected string Progress
		{
			get
			{
				// Upgrade mode shows the deconstruction text while destroying, the construction
				// text for a first level, and otherwise the upgrade message with the target level.
				// Every other mode, Build included, falls through to the research message.
				if (_contentType == ContentType.Upgrade)
					{
						if (_windowState == WindowState.Destroying)
						{
							return ScriptLocalization.BuildingDeconstruction;
						}
						return _nextLevel <= 1
								? ScriptLocalization.BuildingConstruction
								: string.Format(ScriptLocalization.BuildingUpgradeMessage, _nextLevel);
					}
				return string.Format(ScriptLocalization.ResearchUpgradeMessage, _nextLevel);
			}
		}

		[Binding.Bindable]
		protected string RewardsPanelTitle
		{
			get
			{
				return _windowState == WindowState.MaxLevel
						? ScriptLocalization.MaxLevel
						: ScriptLocalization.RewardsPanelTitle;
			}
		}

		[Binding.Bindable]
		protected float SliderLevel
		{
			get
			{
				return _nextLevel - 1;
			}
		}
		[Binding.Bindable]
		protected float SliderMaxLevel
		{
			get
			{
				return Data.GetDescriptorForResearch(_researchId.Id).MaxLevel;
			}
		}
		[Binding.Bindable]
		protected float SliderFill
		{
			get
			{
				// Maps the level ratio into the range 9..91. For example, level 5 of max 10 gives
				// 82 * 0.5 + 9 = 50. SliderMaxLevel always reads the research descriptor.
				return 82 * ( SliderLevel / SliderMaxLevel) + 9;
			}
		}
		
		
		[Binding.Bindable]
		protected bool IsDestroyingRightNow
		{
			get
			{
				return _windowState == WindowState.Destroying;
			}
		}
		
		[Binding.Bindable]
		protected bool IsBuilded
		{
			get
			{
				// True once the current level (_nextLevel - 1) is at least 1.
				return _nextLevel > 1;
			}
		}

		[Binding.Bindable(ReturnType = typeof(DemolishAvailability))]
		protected Enum DemolishState
		{
			get
			{
				// Demolition is shown only for an idle, destructible building outside the
				// tutorial.
				if (_contentType != ContentType.Upgrade ||
				    _windowState == WindowState.Upgrading ||
				    _windowState == WindowState.Destroying ||
				    CityDescriptor.IndestructibleBuilding.Contains(_buildingType) || TutorialManager.TutorialInProgress)
					return DemolishAvailability.Hidden;
				
				// Hospitals and barracks also need an empty heal or train queue, plus more than
				// one building of that type in the city.
				if (_buildingType == BuildingType.Hospital)
				{
					if (!Game.State.UserArmy.IsHealQueueEmpty() || Game.State.City.GetAllStateBuildingsByType(_buildingType).Count <= 1)
					{
						return DemolishAvailability.CantDestroyHospital;
					}
				}
				
				if (_buildingType == BuildingType.Barracks)
				{
					if (!Game.State.UserArmy.IsTrainQueueEmpty() || Game.State.City.GetAllStateBuildingsByType(_buildingType).Count <= 1)
					{
						return DemolishAvailability.CantDestroyBarracks;
					}
				}
				return DemolishAvailability.Visible;
			}
		}
		
		
		
		
		[Binding.Bindable(ReturnType = typeof(WindowState))]
		protected Enum InfoWindowState
		{
			get
			{
				return _windowState;
			}
		}

		[Binding.Bindable(ReturnType = typeof(ContentType))]
		protected Enum WindowContentType
		{
			get
			{
				return _contentType;
			}
		}

		public MelteLio.StrategyX.Common.Api.BuildingType BuildingType
		{
			get
			{
				return _buildingType;
			}
		}

		public ContentType ContentType
		{
			get
			{
				return _contentType;
			}
		}

		public ResearchId ResearchId
		{
			get
			{
				return _researchId;
			}
		}
		
		public WindowState WindowState
		{
			get
			{
				return _windowState;
			}
		}

		#endregion

		public void Open(MelteLio.StrategyX.Common.Api.BuildingType buildingType)
		{
			// Resolves the cell that holds this building type. If there is none, nothing opens.
			CityCellId cellId = Game.State.City.GetCellId(buildingType);

			if (cellId == null)
				return;

			Open(cellId);
		}

		/// <summary>
		/// The default of -1 means the window never closes itself on reaching a level.
		/// </summary>
		public void Open(string researchId, int requirementObjectLevel = -1)
		{
			OpenWindow(new TabUpgradeData() { Id = new ResearchId(researchId), RequirementObjectLevel = requirementObjectLevel });
		}

		public void Open(CityCellId cellId, int requirementObjectLevel = -1)
		{
			OpenWindow(new TabUpgradeData() { Id = cellId, RequirementObjectLevel = requirementObjectLevel });
		}

		public void OpenForConstruction(MelteLio.StrategyX.Common.Api.BuildingType buildingType)
		{
			// Passing a bare BuildingType, not TabUpgradeData, is what makes ActivateCore choose
			// Build mode.
			OpenWindow(buildingType);
		}

		protected override void ActivateCore(object data)
		{
			// Every activation scrolls back to the top.
			_scroll.normalizedPosition = Vector2.up;

			if (data is MelteLio.StrategyX.Common.Api.BuildingType)
			{
				_contentType = ContentType.Build;
				_buildingType = (MelteLio.StrategyX.Common.Api.BuildingType)data;
				// Nothing is built yet, so the next level is 1. No change listener is registered
				// in this mode.
				_nextLevel = 1;
				_windowState = WindowState.Usual;

				_upgradePanel.SetUpButtons(_buildingType);
				ShowBuildingRequirements();

				ParentWindow.SetLocalizedTitle(_buildingType.GetLocalizedName());
				_buildingCellId = Game.State.City.GetCellforBuilding(_buildingType);

				RebindAll();
			}
			else
			{
				TabUpgradeData tabData = data as TabUpgradeData;
				// Data that is not TabUpgradeData is treated as the id itself, with no requirement
				// level.
				object tabDataID = (tabData != null) 
					? tabData.Id 
					: data;

				_requirementObjectLevel = (tabData != null) 
					? tabData.RequirementObjectLevel 
					: -1;

				CityCellId cellId = tabDataID as CityCellId;

				if (cellId != null)
				{
					CityCell sourceCell = Game.State.City.GetCell(cellId);

					// An empty cell has nothing to describe, so the UI steps back.
					if (sourceCell.State == BuildingCellState.EmptyCell)
					{
						UI.Manager.Back(true);
						return;
					}

					BuildingWithLevel building = sourceCell.Building;
                    // If the requirement level is already met, the helper has closed the window,
                    // so the fields are left untouched.
                    if (building == null 
						|| NeedGoBackInUIHistoryByDependenceBranch(building.Level)
					){
                        return;
					}

					_contentType = ContentType.Upgrade;
					_buildingType = building.BuildingType;
					_buildingCellId = cellId;
					// For example, a level 3 building gives _nextLevel 4.
					_nextLevel = building.Level + 1;

					_upgradePanel.SetUpButtons(_buildingCellId);
					// This must run after the fields above are set, because it reads
					// _buildingCellId and _nextLevel.
					CheckBuildingState();

					ParentWindow.SetLocalizedTitle(_buildingType.GetLocalizedName());

					// The subscription is bound to Lifetime, so it lasts only as long as this tab
					// does.
					Game.State.City.ListenCityCellChange(Lifetime, Update_OnCityCellChanged);

					return;
				}

				ResearchId researchId = tabDataID as ResearchId;
				if (researchId != null)
				{
					ResearchInfo researchInfo = Game.State.ResearchLab.GetResearch(researchId.Id);

					if (NeedGoBackInUIHistoryByDependenceBranch(researchInfo.Research.Level))
                    {
                        return;
					}
					
					_contentType = ContentType.Research;
					// In research mode the building type is EmptyBuilding, and building-based
					// members fall back to research data where they check _contentType.
					_buildingType = MelteLio.StrategyX.Common.Api.BuildingType.EmptyBuilding;
					_researchId = researchId;
					_nextLevel = researchInfo.Research.Level + 1;

					_upgradePanel.SetUpButtons(_researchId);
					CheckResearchState();

					ParentWindow.SetLocalizedTitle(Data.GetDescriptorForResearch(_researchId.Id).GetLocalizedName());

					Game.State.ResearchLab.ListenResearchesChange(Lifetime, Update_OnResearchesChanged);
				}
			}
		}

		protected void UpdateContent()
		{
			// Resets any earlier Upgrading or Destroying state. CheckLevelMax may then switch it
			// to MaxLevel.
			_windowState = WindowState.Usual;

			switch (_contentType)
			{
				case ContentType.Upgrade:
					ShowBuildingRequirements();
					break;

				case ContentType.Research:
					// At max level, no requirements are shown. The boosts use the final level with
					// isMaxLevel, so the previous and next values both come from that level.
					if (CheckLevelMax(Data.GetMaxLevel(_researchId.Id)) == true)
					{
						_boostsPanel.Initialize(
							GetUpgradeResearchValueList(_researchId.Id, _nextLevel - 1, true));
					}
					else
					{
						// Below max, requirements for _nextLevel are validated, and the boosts
						// come with that level's XP and influence.
						ValidationResult validationResult = Game.RequirementsManager.ValidateResearchRequirement(
							_researchId.Id, _nextLevel, TimeSource.Now);

						_upgradePanel.ShowRequirements(validationResult, _nextLevel);

						ResearchLevelDescriptor rld = Data.GetDescriptorForResearch(_researchId.Id, _nextLevel);

						_boostsPanel.Initialize(
							GetUpgradeResearchValueList(_researchId.Id, _nextLevel), 
							rld.XP, 
							rld.Influence);
					}

					break;
			}

			RebindAll();
		}

		protected void ShowBuildingRequirements()
		{
			// CheckLevelMax also sets the MaxLevel state and rebinds as a side effect.
			if (CheckLevelMax(Data.GetMaxLevel(_buildingType)) == true)
			{
				_boostsPanel.Initialize(
					GetUpgradeBoostValueList(_buildingType, _nextLevel - 1, true));
			}
			else
			{
				ValidationResult validationResult =
					Game.RequirementsManager.ValidateBuildingRequirements(_buildingType, _nextLevel, TimeSource.Now);

				_upgradePanel.ShowRequirements(validationResult, _nextLevel);

				BuildingLevelDescriptor bld = Data.GetDescriptorForBuilding(_buildingType, _nextLevel);

				_boostsPanel.Initialize(
					GetUpgradeBoostValueList(_buildingType, _nextLevel),
					bld.XP,
					bld.Influence);
			}
		}

		protected IEnumerable<UpgradeBoostValue> GetUpgradeBoostValueList(
			MelteLio.StrategyX.Common.Api.BuildingType buildingType, int nextLevel, bool isMaxLevel = false)
		{
			// The previous level is null when nothing is built yet. For example, nextLevel 3 reads
			// level 2 here and level 3 below.
			BuildingLevelDescriptor bld = (nextLevel == 1)
				? null
				: Data.GetDescriptorForBuilding(buildingType, nextLevel - 1);

			BuildingLevelDescriptor bld2 = Data.GetDescriptorForBuilding(buildingType, nextLevel);
			var maxLevel = Data.GetDescriptorForBuilding(buildingType, Data.GetMaxLevel(buildingType));
			// The level 1 descriptor is compared with the max level to find the direction of each
			// boost.
			var currentMaxLevel = Data.GetDescriptorForBuilding(buildingType, 1);

			if (isMaxLevel)
				bld = bld2;

			List<UpgradeBoostValue> upgradeValueList = new List<UpgradeBoostValue>();

			foreach (SimpleBoostValue simpleBoostValue in bld2.Boosts)
			{
				var value = simpleBoostValue;
				// With no previous level, a fresh SimpleBoostValue is used. If the previous level
				// lacks this kind, Find yields null and Value becomes 0.
				SimpleBoostValue prevBoost = (bld == null)
					? new SimpleBoostValue()
					: bld.Boosts.Find(b => b.Kind == value.Kind);

				SimpleBoostValue boostValue = maxLevel.Boosts.Find(b => b.Kind == value.Kind);
				
				// Falls back to the max-level value when level 1 lacks this kind.
				SimpleBoostValue currentBoostValue = currentMaxLevel.Boosts.Find(b => b.Kind == value.Kind) ?? boostValue;

				// ValueMax is the larger of the level 1 and max-level values. IsDecremental marks
				// boosts that shrink: level 1 = 10 and max = 4 give ValueMax 10 and IsDecremental
				// true.
				upgradeValueList.Add(new UpgradeBoostValue()
				{
					NextLevel = nextLevel,
					Kind = value.Kind,
					Value = (prevBoost == null) ? 0 : prevBoost.Value,
					ValueNext = value.Value,
					ValueMax = (boostValue == null) 
						? 0ul
						: boostValue.Value > currentBoostValue.Value ? boostValue.Value : currentBoostValue.Value,
					IsDecremental = boostValue != null && boostValue.Value < currentBoostValue.Value
				});
			}

			//CAPACITY BOOSTER
			UpgradeBoostValue capacityBoost = GetCapacityBoost(_buildingType, _nextLevel);
			// Storage and production buildings get one extra capacity entry after their boosts.
			// GetCapacityBoost returns null for other buildings.
			if (capacityBoost != null)
			{
				upgradeValueList.Add(capacityBoost);
			}

			return upgradeValueList;
		}
		
		protected UpgradeBoostValue GetCapacityBoost(
			MelteLio.StrategyX.Common.Api.BuildingType buildingType, int nextLevel, bool isMaxLevel = false)
		{
			bool isBuildWithCapacity = (_buildingType == MelteLio.StrategyX.Common.Api.BuildingType.StoreHouse ||
			                            _buildingType == MelteLio.StrategyX.Common.Api.BuildingType.Farm ||
			                            _buildingType == MelteLio.StrategyX.Common.Api.BuildingType.Mine ||
			                            _buildingType == MelteLio.StrategyX.Common.Api.BuildingType.Sawmill ||
			                            _buildingType == MelteLio.StrategyX.Common.Api.BuildingType.StoreHouse);
			
			if (!isBuildWithCapacity)
			{
				return null;
			}
			
			int maxLevelOfBuilding = Data.GetMaxLevel(buildingType);
						
			// The previous level is read before clamping. With max 20 and nextLevel 21, it is
			// level 20.
			BuildingLevelDescriptor bld = (nextLevel == 1)
				? null
				: Data.GetDescriptorForBuilding(buildingType, nextLevel - 1);

			// Clamps the next level to the building's max so the descriptor lookup stays in range.
			nextLevel = Mathf.Min(nextLevel, maxLevelOfBuilding);
			
			BuildingLevelDescriptor bld2 = Data.GetDescriptorForBuilding(buildingType, nextLevel);
			var maxLevel = Data.GetDescriptorForBuilding(buildingType, maxLevelOfBuilding);

			if (isMaxLevel)
				bld = bld2;
			
			return new CapacityBoostValue()
			{
				NextLevel = nextLevel,
				Building = buildingType,
				Value = (bld == null) ? 0 : bld.ResourceCapacity,
				ValueNext = bld2.ResourceCapacity,
				ValueMax = maxLevel.ResourceCapacity,
				IsDecremental = false //capacity booster never decremental
			};
		}

		protected IEnumerable<UpgradeBoostValue> GetUpgradeResearchValueList(
			string researchId, int nextLevel, bool isMaxLevel = false)
		{
			// Same previous/next pattern as for buildings, without the level 1 comparison or the
			// decremental flag.
			ResearchLevelDescriptor rld = (nextLevel == 1)
				? null
				: Data.GetDescriptorForResearch(researchId, nextLevel - 1);

			ResearchLevelDescriptor rld2 = Data.GetDescriptorForResearch(researchId, nextLevel);
			var maxLevel = Data.GetDescriptorForResearch(researchId, Data.GetMaxLevel(researchId));

			if (isMaxLevel)
				rld = rld2;

			List<UpgradeBoostValue> upgradeValueList = new List<UpgradeBoostValue>();

			foreach (SimpleBoostValue simpleBoostValue in rld2.Boosts)
			{
				SimpleBoostValue prevBoost = (rld == null)
					? new SimpleBoostValue()
					: rld.Boosts.Find(b => b.Kind == simpleBoostValue.Kind);

				SimpleBoostValue boostValue = maxLevel.Boosts.Find(b => b.Kind == simpleBoostValue.Kind);

				upgradeValueList.Add(new UpgradeBoostValue()
				{
					NextLevel = nextLevel,
					Kind = simpleBoostValue.Kind,
					Value = (prevBoost == null) ? 0 : prevBoost.Value,
					ValueNext = (simpleBoostValue.Kind == BoostKind.MonsterAttackLevelValue) ? (ulong)Data.GetMonsterLevelByUnlockResearchId(_researchId.Id) : simpleBoostValue.Value,
					ValueMax = (boostValue == null) ? 0ul : boostValue.Value,
				});
			}

		return upgradeValueList;
		}

		protected bool CheckLevelMax(int maxLevel)
		{
			// For example, max 10 at current level 10 gives _nextLevel 11 > 10, so the max is
			// reached.
			bool levelMax = _nextLevel > maxLevel;

			if (levelMax)
			{
				_windowState = WindowState.MaxLevel;
				RebindAll();
			}

			return levelMax;
		}

		protected void CheckBuildingState()
		{
			CityCell cell = Game.State.City.GetCell(_buildingCellId);

			// Upgrading means an upgrade is running: show the timer plus the boosts it will grant.
			if (cell.State == BuildingCellState.Upgrading)
			{
				// The boost panel shows the level being built, with its XP and influence.
				InitializeTimer(cell.TimerId, true);

				BuildingLevelDescriptor bld =
					Data.GetDescriptorForBuilding(_buildingType, _nextLevel);

				_boostsPanel.Initialize(
					GetUpgradeBoostValueList(_buildingType, _nextLevel),
					bld.XP,
					bld.Influence);
			}
			else if (cell.State == BuildingCellState.Deconstructing)
			{
				// Deconstruction shows only the timer, which runs inverted.
				InitializeTimer(cell.TimerId, false);
			}
			else
			{
				UpdateContent();
			}
		}

		protected void CheckResearchState()
		{
			ResearchInfo researchInfo = Game.State.ResearchLab.GetResearch(_researchId.Id);

			if (researchInfo.State == ResearchState.ResearchUpgrading)
			{
				InitializeTimer(researchInfo.TimerId, true);

				ResearchLevelDescriptor bld =
					Data.GetDescriptorForResearch(_researchId.Id, _nextLevel);

				_boostsPanel.Initialize(
					GetUpgradeResearchValueList(_researchId.Id, _nextLevel),
					bld.XP,
					bld.Influence);
			}
			else
			{
				UpdateContent();
			}
		}

		protected void InitializeTimer(TimerId timerId, bool upgrading = true)
		{
			// Upgrading and deconstruction differ only in this state and in the timer's Inverse
			// flag.
			_windowState = upgrading ? WindowState.Upgrading : WindowState.Destroying;

			_upgradeTimer.Initialize(timerId);
			_upgradeTimer.Inverse = !upgrading;

			RebindAll();
		}

		protected virtual void Update_OnCityCellChanged(CityCellId сellID, CityCell cityCell)
		{
			// Another cell changed. Requirements can depend on other buildings, so only they are
			// re-validated.
			if (сellID.Id != _buildingCellId.Id)
			{
				ValidationResult validationResult =
					Game.RequirementsManager.ValidateBuildingRequirements(_buildingType, _nextLevel, TimeSource.Now);

				_upgradePanel.ShowRequirements(validationResult, _nextLevel);
				return;
			}

			// This cell was emptied, so there is nothing left to show.
			if (сellID.Id == _buildingCellId.Id && cityCell.State == BuildingCellState.EmptyCell)
			{
				UI.Manager.Back(true);
				return;
			}

			switch (cityCell.State)
			{
				case BuildingCellState.Normal:
				{
                    // The upgrade finished. The level advances, the panels refresh and the splash
                    // effect restarts, unless the requirement level closes the window.
                    if (NeedGoBackInUIHistoryByDependenceBranch(cityCell.Building.Level))
                    {
                        return;
                    }
					
					_nextLevel = cityCell.Building.Level + 1;
					UpdateContent();

					_splashEffect.Clear();
					_splashEffect.Play();
					break;
				}
				case BuildingCellState.Upgrading:
				{
					TimerId timerId = Game.State.City.GetCell(_buildingCellId).TimerId;

					// Ignores the change while the cell has no timer yet.
					if (timerId == null)
						return;

					InitializeTimer(timerId);
					break;
				}
				case BuildingCellState.Deconstructing:
				{
					TimerId timerId = Game.State.City.GetCell(_buildingCellId).TimerId;

					if (timerId == null)
						return;

					InitializeTimer(timerId, false);
					break;
				}
			}
		}

		protected void Update_OnResearchesChanged(MelteLio.StrategyX.Common.Api.ResearchInfo obj)
		{
			MelteLio.StrategyX.Common.Api.ResearchInfo researchInfo = Game.State.ResearchLab.GetResearch(_researchId.Id);

			// A change to another research re-validates only the requirements, since they may
			// depend on it.
			if (object.Equals(researchInfo, obj) == false)
			{
				ValidationResult validationResult =
					Game.RequirementsManager.ValidateResearchRequirement(_researchId.Id, _nextLevel, TimeSource.Now);

				_upgradePanel.ShowRequirements(validationResult, _nextLevel);
				return;
			}

			switch (researchInfo.State)
			{
				case ResearchState.ResearchNormal:
				{
                    if (NeedGoBackInUIHistoryByDependenceBranch(researchInfo.Research.Level))
                    {
                        return;
                    }
					
					_nextLevel = researchInfo.Research.Level + 1;
					UpdateContent();
					break;
				}

				case ResearchState.ResearchUpgrading:
				{
					// Ignores the change while the research has no timer yet.
					if (researchInfo.TimerId == null)
						return;

					InitializeTimer(researchInfo.TimerId);
					break;
				}
			}

		}

#pragma warning disable 108
		public object GetTutorialValue()
		{
			// Both building modes report the building type, and research reports the research id
			// string.
			switch (_contentType)
			{
				case ContentType.Build:
					return _buildingType;
				case ContentType.Upgrade:
					return _buildingType;
				case ContentType.Research:
					return _researchId.Id;
				default:
					return null;
			}
		}
#pragma warning restore 108
		
		
		public void DestroyBuilding()
		{
			// Opens the demolition popup for the stored cell.
			UI.OpenPopup(PopupId.DestroyBuildingPopup, _buildingCellId);
		}

        protected bool NeedGoBackInUIHistoryByDependenceBranch(int currentObjectLevel)
        {
            // For example, opened with requirement 5, the window closes once the object reaches
            // level 5, and callers stop their update.
            if (_requirementObjectLevel > 0
                    && currentObjectLevel >= _requirementObjectLevel)
            {
                ParentWindow.CloseSelf();
                return true;
            }
            return false;
        }

		protected class TabUpgradeData
		{
			/// <summary>
			/// Holds a CityCellId or a ResearchId, which ActivateCore tells apart by type.
			/// </summary>
			public object Id;
			public int RequirementObjectLevel;
		}
	}
}
