/*
 * Guides an act that holds several building quests and keeps the one being worked on in
 * _currentQuest. The constructor subscribes to city cell changes for the act's Lifetime. Each
 * change hides the hints, closes an open general-info window when a cell starts Upgrading, and
 * waits for the free boost button when a cell returns to Normal with that window open. Quest
 * updates, and closing all UI with no quest chosen, call SetActiveNextQuest, which picks the first
 * started quest, highlights its place and then runs ProcessCity. Picking a quest in the tutorial
 * UI sets it directly. CheckProgress is empty here and there is no InProgress override.
 */
using System.Collections.Generic;
using System.Linq;

using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using Object = UnityEngine.Object;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class CampaignTutorialAct_03 : CampaignTutorialStep
	{
        private List<int> _places;
        private bool _placesIsInited = false;
		
        private bool isFarmUpgrade;
        
        /// <summary>
        /// Null when no started quest remains; ProcessCurrentQuest and ProcessCity then show
        /// nothing for a quest.
        /// </summary>
        private CampaignQuestState _currentQuest;

        /// <summary>
        /// PC builds show the main popups in the middle, other builds at the bottom.
        /// </summary>
        private PopupPosition mainPopupPosition => Game.IsPCVersion ? PopupPosition.Middle : PopupPosition.Bottom;

        public CampaignTutorialAct_03(CampaignActState act, Lifetime lifetime) : base(lifetime)
        {
            _act = act;
            _places = act.Descriptor.BuildingPlaces;
            
            CheckProgress();

			// Subscribed in the constructor rather than Start, so cell changes are handled from
			// creation until Lifetime ends.
			Game.State.City.ListenCityCellChange(Lifetime, (cellId , cell) =>
			{
				arrow.Hide();
				popup.Hide();

				// запрещаем открывать закрывать GeneralInfo вручную (появится окно ждитесь окончания операции)
				if (cell.State == BuildingCellState.Upgrading && Game.UI.Manager.GetCurrentTab() is GeneralInfoTab)
					Game.UI.Manager.CloseAll();

				// ждем бесплатное ускорение
				if (cell.State == BuildingCellState.Normal && Game.UI.Manager.GetCurrentTab() is GeneralInfoTab)
					FindButtonInCoroutine(Game.UI.Manager.GetCurrentTab().transform, null, TutorialAnchorKind.ButtonBoostFree);
			});
		}

        public override void OnActUpdated(CampaignActState act)
        {
			_act = act;
			
			if (IsComplete) 
	            popup.Hide();
        }

        public override void OnQuestUpdated(CampaignQuestState quest)
        {
			// The base class handles the update first, then the current quest is chosen again from
			// the act's quest list.
			base.OnQuestUpdated(quest);
			
			SetActiveNextQuest();
		}

        public override void OnTutorialAction(object obj)
        {
			// Pressing the quest action button keeps the arrow shown.
			if (utils.IsAnchor(obj, TutorialAnchorKind.ButtonCampaignQuestAction)) return;
			
			arrow.Hide();
			
			// Choosing a quest object makes it current and points at its place at once.
			if (obj is CampaignQuestState)
			{
				_currentQuest = obj as CampaignQuestState;
				
				isFarmUpgrade = false;

				ProcessCurrentQuest();
			}
			
        }

        public override void OnUIAction(UIActionKind kind, object obj)
        {
	        arrow.Hide();
	        popup.Hide();

	        if (kind == UIActionKind.UIClosed)
	        {
		        _currentTab = null;
		        // A quest that is already chosen is kept; otherwise SetActiveNextQuest picks one
		        // and runs ProcessCity itself, so ProcessCity runs a second time just below.
		        if (_currentQuest == null)
			        SetActiveNextQuest();
		        ProcessCity();
		        return;
	        }
			
	        if (kind == UIActionKind.PopupOpened)
		        _currentTab = null;
	        
	        if (IsComplete) return;
	        
	        if (kind == UIActionKind.TopWindowOpened)
	        {
		        _currentTab = obj as Transform;
		        
		        if (obj is ConstructionTab)
		        {
			        // The construction tab points only at targets of level 1, the ones still to be
			        // built, while the general-info tab below accepts every target building type.
			        var buildings = GetTargetsBuildBuildings()
				        .Where(b => b.Level == 1)
				        .Select(b => b.BuildingType).ToList();

			        ProcessConstructionTab(obj as ConstructionTab, buildings);
		        }

				if (obj is GeneralInfoTab)
				{
					var buildings = GetTargetsBuildBuildings()
						.Select(b => b.BuildingType).ToList();
					
					ProcessGeneralInfoTab(obj as GeneralInfoTab, buildings);
				}
	        }
		}
		
		void ProcessCity()
		{
			// Nothing is shown while any controller is open.
			if (Game.UI.Manager.HasActiveController) return;
			
			if (IsComplete) 
				return;
			else
			{
				// With an empty build queue the player is told what to build next; otherwise
				// FindFreeButton is called for the running build.
				if (Game.State.City.CheckQueueIsEmpty())
				{
					// With no quest active there is nothing to guide, so no popup shows.
					if (_currentQuest == null)
						return;
					// A Citadel quest gets its own text; every other building shares the generic
					// one.
					if (_currentQuest.Descriptor.Building.BuildingType == BuildingType.Citadel)
						popup.ShowSmallLocale("CampaignTut13_Text", mainPopupPosition);
					else
						popup.ShowSmallLocale("CampaignTut6_Text", mainPopupPosition);
				}
				else
					FindFreeButton();
			}
		}

		private void HighLightPlaces()
		{
			foreach (var p in _places)
			{
				city.ActivatePlace(p);
			}
		}

		private void ProcessHighLightBuildings()
		{
			if (IsComplete) return;
			
			var target = _places[0];

			city.ActivatePlaces(_places, _placesIsInited, () =>
			{
				_placesIsInited = true;
            });
		} 

		private void ProcessCurrentQuest()
		{
			if (_currentQuest == null) return;
			
			if (_currentQuest.Descriptor.Building.BuildingType == BuildingType.Citadel)
			{
				// The Citadel quest targets the first Citadel below level 2; if there is none,
				// nothing is highlighted.
				var th = Game.State.City.GetAllBuildingWithCells()
					.Where(c => c.Cell.Building.BuildingType == BuildingType.Citadel && c.Cell.Building.Level < 2)
					.ToList();
	
				if (th.Count == 0) return;
				
				var places = new List<int>(){th[0].CellId.Id};
	
				city.ActivatePlaces(places, _placesIsInited, () =>
				{
					arrow.Show(city.GetPlaceById(places[0]), null);
                    _placesIsInited = true;
	            });
			}
			else
			{
				// All of the act's places light up first, then the arrow narrows to the one free
				// cell.
				HighLightPlaces();
				// The free cell for the quest's building type is looked up; when none is left
				// (a one-to-a-city building already stands), nothing is pointed at.
				var cell = Game.State.City.GetCellforBuilding(_currentQuest.Descriptor.Building.BuildingType);
				if (cell == null) return;
	
				var places = new List<int>(){cell.Id};
	
				city.ActivatePlaces(places, _placesIsInited, () =>
				{
					arrow.Show(city.GetPlaceById(places[0]), null);
                    _placesIsInited = true;
	            });	
			}
		}
		
		private void SetActiveNextQuest()
		{
			
			// When several quests are started, the first in ActiveQuests order wins.
			if (_act.ActiveQuests.Any(q => q.Status == CampaignItemStatus.CI_Started))
				_currentQuest = _act.ActiveQuests.First(q => q.Status == CampaignItemStatus.CI_Started);
			else
				_currentQuest = null;

			// The quest place is highlighted first, then the city popup or FindFreeButton follows.
			ProcessCurrentQuest();
			ProcessCity();
		}

		public override void CheckProgress()
	    {
        }

        public override void Finish() {
	        // Analytics are sent before the base step finishes.
	        Game.TutorialManager.SendAnalitics(TutorialPoint.Farm);
	        
	        base.Finish();
		}
	}
}
