/*
 * Guides the player through a campaign act that asks for one building on one of the act's listed
 * city places. Every UI event hides the arrow and popup. An opened window is then routed to the
 * campaign-act, general-info or construction handling, while closing all UI picks what to show on
 * the city view. Progress is held in _buildTimer, which CheckProgress refreshes in the constructor
 * and, after Start, on every city cell change. While the timer exists the step calls
 * FindFreeButton, before that it highlights the places, and once complete it shows the closing
 * popup whenever no controller is active.
 */
using System.Collections.Generic;

using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using Object = UnityEngine.Object;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class CampaignTutorialAct_01 : CampaignTutorialStep
	{
        private BuildingWithLevel _building;
        private List<int> _places;
        /// <summary>
        /// Set by the highlight callback once the arrow is on a place; until then each highlighting
        /// pass also shows the introductory popup.
        /// </summary>
        private bool _placesIsInited = false;
        
        /// <summary>
        /// Filled by reference in CampaignTutorialUtils.BuildingInUpgradeMode; a non-null value is
        /// what makes InProgress true.
        /// </summary>
        private TimerInfo _buildTimer;

        public CampaignTutorialAct_01(CampaignActState act, Lifetime lifetime) : base(lifetime)
        {
            _act = act;
            _building = _act.Descriptor.Building;
            _places = _act.Descriptor.BuildingPlaces;
            
            // Reading progress here lets InProgress be correct before the first UI event arrives.
            CheckProgress();
        }

        /// <summary>
        /// Turns false once IsComplete, even with a timer still set, so ProcessCity takes the
        /// completion branch.
        /// </summary>
        public override bool InProgress => _buildTimer != null && !IsComplete;

        public override void OnActUpdated(CampaignActState act)
        {
			_act = act;
			Show5Popup();
        }

        public override void OnQuestUpdated(CampaignQuestState quest)
        {
            // Swaps in the updated quest by matching QuestId.Id so _act stays current between full
            // act updates; a quest not in ActiveQuests is ignored.
            var index = _act.ActiveQuests.FindIndex(q => q.QuestId.Id == quest.QuestId.Id);
            if (index >= 0)
            {
                _act.ActiveQuests[index] = quest; 
            }
        }

        public override void OnTutorialAction(object obj)
        {
			// A big popup action leaves the arrow where it is.
			if (obj is TutorialBigPopup) return;
			
			arrow.Hide();
        }

        public override void OnUIAction(UIActionKind kind, object obj)
        {
	        arrow.Hide();
	        popup.Hide();

	        // Handled before the IsComplete check, so city processing still runs after completion;
	        // that is how the closing popup appears.
	        if (kind == UIActionKind.UIClosed)
	        {
		        _currentTab = null;
		        ProcessCity();
		        return;
	        }
			
	        if (kind == UIActionKind.PopupOpened)
		        _currentTab = null;
	        
	        // After completion, opened windows get no guidance.
	        if (IsComplete) return;
	        
	        if (kind == UIActionKind.TopWindowOpened)
	        {
		        _currentTab = obj as Transform;
		        
	            if (obj is CampaignActTab && !IsComplete)
		            utils.TryFindButton(obj as Transform, null, TutorialAnchorKind.ButtonCampaignAction, ArrowDirection.ToUp);

		        if (obj is GeneralInfoTab)
			        ProcessGeneralInfoTab(obj as GeneralInfoTab, _building.BuildingType);

		        if (obj is ConstructionTab)
			        ProcessConstructionTab(obj as ConstructionTab, _building.BuildingType);
	        }
		}

		void ProcessCity()
		{
			if (IsComplete)
				Show5Popup();
			else
			{
				if (InProgress)
					FindFreeButton();
				else
					ProcessHighLightBuildings();
			}
		}

		private void ProcessHighLightBuildings()
		{
			if (InProgress || IsComplete) return;
			
			// Indexed before any other check, so BuildingPlaces must hold at least one id; the
			// arrow always targets the first place.
			var target = _places[0];
			
			if (!_placesIsInited)
				popup.ShowSmallLocale("CampaignTut3_Text", PopupPosition.Upper);

			// The callback can run later, so it checks the state again before placing the arrow.
			city.ActivatePlaces(_places, false, () =>
			{
				if (InProgress || IsComplete) return;

				arrow.Show(city.GetPlaceById(target), null);
				
				_placesIsInited =true;
            });
		} 

		public override void CheckProgress()
	    {
			CampaignTutorialUtils.BuildingInUpgradeMode(_building, _places, ref _buildTimer);
        }

        public override void Start()
        {
	        base.Start();
	        
	        // The subscription ends with Lifetime; each cell change re-reads the timer and may
	        // show the closing popup.
	        Game.State.City.ListenCityCellChange(Lifetime, (cityCellId, cityCell) =>
	        {
		        CheckProgress();
		        Show5Popup();
			});
		}

        private void Show5Popup()
        {
	        // Skipped while a controller is open so the popup does not cover a window; ProcessCity
	        // retries it after the UI closes.
	        if (IsComplete && !Game.UI.Manager.HasActiveController)
		        popup.ShowSmallLocale("CampaignTut5_Text", PopupPosition.Bottom);
        }

        public override void Finish() {
	        // Analytics are sent before base.Finish runs.
	        Game.TutorialManager.SendAnalitics(TutorialPoint.Town);
	        base.Finish();
		}
    }
}
