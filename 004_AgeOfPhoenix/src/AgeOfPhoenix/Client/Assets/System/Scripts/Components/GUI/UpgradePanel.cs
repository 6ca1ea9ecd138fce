/*
 * Shows the cost and unmet requirements of a build, a building upgrade or a research. A
 * SetUpButtons overload picks the mode and stores the gold and resource actions that the click
 * handlers invoke, so one of these overloads must be called first. ShowRequirements then stores
 * the validation result and level, fills widgets for failed building and research requirements,
 * and rebinds every bindable property. Each requirement widget links to the building, quest or
 * research info that would meet it, and OpenShopForResources offers the resources the inventory
 * lacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using Binding;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.RequirementsSystem;
using UnityEngine;
using UnityEngine.Events;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
	public class UpgradePanel : AnItemsPanel
	{
		#region Serialized Fields

		[SerializeField] private GenericBindableWidget _requirementItemPrefab;

		#endregion

		#region Private Fields

		/// <summary>
		/// Set by SetUpButtons; it selects the title format and the button label.
		/// </summary>
		private ContentType _state;
		private int _level;
		private bool _IsAdditionalRequirementExist;
		/// <summary>
		/// Null until ShowRequirements runs; while it is null the cost texts are empty and the
		/// collection wraps null.
		/// </summary>
		private ValidationResult _validationResult;

		private UnityAction<Action> _goldButtonAction;
		private UnityAction<Action> _resButtonAction;

		#endregion

		#region Properties

		[Binding.Bindable]
		private string GoldCost
		{
			get
			{
				return _validationResult == null ? string.Empty : _validationResult.GoldPrice.ToCommaString();
			}
		}

		[Binding.Bindable]
		private string TimeCost
		{
			get
			{
				return _validationResult == null ? string.Empty : _validationResult.TimeInSecs.ToTimeString();
			}
		}

		[Binding.Bindable]
		private string Title
		{
			get
			{
				// Build mode uses the building title, while Upgrade and Research both use the
				// upgrade panel title; each is formatted with _level.
				return string.Format(_state == ContentType.Build ? I2.Loc.ScriptLocalization.BuildingTitle : I2.Loc.ScriptLocalization.UpgradePanelTitle, _level);
			}
		}

		[Binding.Bindable]
		private string ButtonLabel
		{
			get
			{
				// Research shares the Upgrade label, and any other state yields null.
				switch(_state)
				{
					case ContentType.Build:
						return I2.Loc.ScriptLocalization.Build;
					case ContentType.Upgrade:
					case ContentType.Research:
						return I2.Loc.ScriptLocalization.Upgrade;
					default:
						return null;
				}
			}
		}

		[Binding.Bindable]
		private bool IsNonResourceRequirementExist
		{
			get
			{
				return _IsAdditionalRequirementExist;
			}
		}

		[Binding.Bindable]
		public Binding.Collection ResourceRequirements
		{
			get
			{
				// Each read builds a new Collection from the current resource price items.
				return new Binding.Collection(_validationResult == null ? null : _validationResult.ResourcePrice.Items);
			}
		}

		#endregion

		#region Public Methods

		public void SetUpButtons(BuildingType buildingType)
		{
			// Each closure captures the argument, so later clicks act on the target given here
			// until another overload replaces the actions.
			_goldButtonAction = (callback =>
			{
				InputEventScript.Build(buildingType, ActionKind.ForGold, callback);
			});

			_resButtonAction = (callback =>
			{
				InputEventScript.Build(buildingType, ActionKind.ForResources, callback);
			});
			_state = ContentType.Build;
		}

		public void SetUpButtons(CityCellId cityCellId)
		{
			_goldButtonAction = (callback =>
			{
				InputEventScript.UpgradeBuilding(cityCellId, ActionKind.ForGold, callback);
			});

			_resButtonAction = (callback =>
			{
				InputEventScript.UpgradeBuilding(cityCellId, ActionKind.ForResources, callback);
			});
			_state = ContentType.Upgrade;
		}

		public void SetUpButtons(ResearchId researchId)
		{
			_goldButtonAction = (callback =>
			{
				InputEventScript.StartResearch(researchId.Id, ActionKind.ForGold, callback);
			});

			_resButtonAction = (callback =>
			{
				InputEventScript.StartResearch(researchId.Id, ActionKind.ForResources, callback);
			});
			_state = ContentType.Research;
		}

		/// <summary>
		/// Invokes the action from the last SetUpButtons call and passes the callback through to
		/// the InputEventScript request.
		/// </summary>
		public void GoldButtonClick(Action callback)
		{
			_goldButtonAction(callback);
		}

		public void ResourceButtonClick(Action callback)
		{
			_resButtonAction(callback);
		}

		public void OpenShopForResources()
		{
			if(_validationResult == null || _validationResult.ResourcePrice == null)
			{
				return;
			}
			// Keeps each required item whose inventory count is below the required count: with 500
			// needed, 300 held is kept and 500 held is not. The whole requirement item is passed
			// on, not the shortfall.
			List<InventoryItem> neededResources = _validationResult.ResourcePrice.Items.Where(requirement => Game.State.Inventory.Get(requirement.Itemid) < requirement.Count).ToList();

			if(neededResources.Count > 0)
			{
				Game.UI.GetTab<PurchaseShopItemsTab>(WindowId.PurchaseShopItems).Open(neededResources);
			}
		}

		public void ShowRequirements(ValidationResult result, int level)
		{
			_level = level;
			_validationResult = result;

			// Only building and research requirements get widgets; resource shortfalls are shown
			// through ResourceRequirements instead.
			IRequirement[] additionalRequirements = result.FailedRequirements
			                                              .Where(req => req is BuildingRequirement || req is ResearchRequirement)
			                                              .ToArray();
			if(additionalRequirements.Length > 0)
			{
				_IsAdditionalRequirementExist = true;
				RefillItems(_requirementItemPrefab, additionalRequirements, SetItemWidget, null);
			}
			else
			{
				_IsAdditionalRequirementExist = false;
			}

			// Rebinding runs in both branches, so the cost, title and flag texts reflect the new
			// result.
			RebindAll();
		}

		#endregion

		#region Private Methods

		private void SetItemWidget(GenericBindableWidget requirementView, IRequirement requirement)
		{
			var buildingRequirement = requirement as BuildingRequirement;
			if(buildingRequirement != null)
			{
				requirementView.SetValue("Icon", IconPreloader.LoadIcon(buildingRequirement.BuildingType));
				requirementView.SetValue("Level", string.Format(I2.Loc.ScriptLocalization.LevelWithNum, buildingRequirement.Level));
				requirementView.SetValue("Name", buildingRequirement.BuildingType.GetLocalizedName());
				requirementView.SetValue("IsBuilding", true);
				// Looks up the cell of the player's highest-level building of that type; a null
				// cell means there is none, so the click opens a quest instead.
				CityCellId cellId = Game.State.City.GetCellIdOfMaxLevelBuilding(buildingRequirement.BuildingType);
				if(cellId != null)
				{
					requirementView.Click += () =>
					{
						Game.UI.GetBuildingTab(buildingRequirement.BuildingType).Open(cellId, buildingRequirement.Level);
					};
				}
				else
				{
					requirementView.Click += () =>
					{
						OpenQuestForBuildingRequirement(buildingRequirement);
					};
				}
				return;
			}
			var researchRequirement = requirement as ResearchRequirement;
			if(researchRequirement != null)
			{
				ResearchDescriptor researchDescriptor = Game.Data.GetDescriptorForResearch(researchRequirement.ResearchId);
				requirementView.SetValue("Icon", IconPreloader.LoadIcon(researchDescriptor));
				requirementView.SetValue("Level", string.Format(I2.Loc.ScriptLocalization.LevelWithNum, researchRequirement.Level));
				requirementView.SetValue("Name", researchDescriptor.GetLocalizedName());
				requirementView.SetValue("IsBuilding", false);
				requirementView.Click += () =>
				{
					Game.UI.GetTab<GeneralInfoTab>(WindowId.GeneralInformation).Open(researchRequirement.ResearchId, researchRequirement.Level);
				};
			}
		}

		private void OpenQuestForBuildingRequirement(BuildingRequirement br)
		{
			// Takes the first quest that is triggered by building this type at level 1.
			var quest = Game.Data.GetAllQuests().FirstOrDefault(q => q.TriggerAction == QuestTrigger.BuildTrigger
			                                                         && q.TriggerBuilding.BuildingType == br.BuildingType && q.TriggerBuilding.Level == 1);
			if(quest != null)
			{
				Game.UI.GetTab<QuestInfoTab>(WindowId.QuestInfo).Open(quest);
			}
			else
			{
				// With no matching quest, every window is closed.
				Game.UI.Manager.CloseAll();
			}
		}

		/// <summary>
		/// isNew chooses between first-time initialisation and refreshing a reused widget; data
		/// must be an InventoryItem or the cast throws.
		/// </summary>
		public void SetupResourceRequirement(GameObject gObj, object data, bool isNew)
		{
			var requirementWidgetScript = gObj.GetComponent<GenericRequirementItemWidget>();
			var requirement = (InventoryItem)data;
			if(isNew)
			{
				requirementWidgetScript.InitRequirement(requirement);
			}
			else
			{
				requirementWidgetScript.SetupRequirement(requirement);
			}
		}

		#endregion
	}
}
