/*
 * Guides a single building on one of the act's places, much as CampaignTutorialAct_01 does, but
 * with no introductory or closing popup. UI events hide only the arrow. An opened construction or
 * general-info window is routed to the matching base handler for the act's building type. Closing
 * all UI either calls FindFreeButton while the build timer exists or highlights the places. After
 * Start, every city cell change refreshes _buildTimer through CheckProgress.
 */
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;

using MelteLio.StrategyX.Client.Api.Lifetimes;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Common.Api;

using UnityEngine;

using Object = UnityEngine.Object;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class CampaignTutorialAct_02 : CampaignTutorialStep
	{
        private BuildingWithLevel _building;
        private List<int> _places;
        private bool _placesIsInited = false;
        
        /// <summary>
        /// Non-null while the build is under way; set by reference from
        /// CampaignTutorialUtils.BuildingInUpgradeMode.
        /// </summary>
        private TimerInfo _buildTimer;

        public CampaignTutorialAct_02(CampaignActState act, Lifetime lifetime) : base(lifetime)
        {
            _act = act;
            _building = _act.Descriptor.Building;
            _places = _act.Descriptor.BuildingPlaces;
            
            CheckProgress();
        }

        /// <summary>
        /// Is false once IsComplete, so a leftover timer cannot keep the step in progress.
        /// </summary>
        public override bool InProgress => _buildTimer != null && !IsComplete;

        public override void OnActUpdated(CampaignActState act)
        {
			_act = act;
        }

        public override void OnQuestUpdated(CampaignQuestState quest)
        {
            var index = _act.ActiveQuests.FindIndex(q => q.QuestId.Id == quest.QuestId.Id);
            if (index >= 0)
            {
                _act.ActiveQuests[index] = quest; 
            }
        }

        /// <summary>
        /// Any tutorial action removes the arrow; no action kind is exempt.
        /// </summary>
        public override void OnTutorialAction(object obj)
        {
	        arrow.Hide();
        }

        public override void OnUIAction(UIActionKind kind, object obj)
        {
	        arrow.Hide();

	        // Runs before the IsComplete check; ProcessCity then returns at once if the act is
	        // done.
	        if (kind == UIActionKind.UIClosed)
	        {
		        _currentTab = null;
		        ProcessCity();
		        return;
	        }
			
	        if (kind == UIActionKind.PopupOpened)
		        _currentTab = null;
	        
	        // Once complete, opened windows are left unguided.
	        if (IsComplete) return;
	        
	        if (kind == UIActionKind.TopWindowOpened)
	        {
		        _currentTab = obj as Transform;
		        
		        if (obj is ConstructionTab)
			        ProcessConstructionTab(obj as ConstructionTab, _building.BuildingType);

				if (obj is GeneralInfoTab)
			        ProcessGeneralInfoTab(obj as GeneralInfoTab, _building.BuildingType);
	        }
		}

		void ProcessCity()
		{
			if (IsComplete) return;

			if (InProgress)
				FindFreeButton();
			else
				ProcessHighLightBuildings();
		}

		private void ProcessHighLightBuildings()
		{
			if (InProgress || IsComplete) return;
			
			// Needs a non-empty place list; only the first place gets the arrow.
			var target = _places[0];
			
			// Because the callback may fire later, it checks InProgress and IsComplete again
			// before showing the arrow.
			city.ActivatePlaces(_places, false, () =>
			{
				if (InProgress || IsComplete) return;

				arrow.Show(city.GetPlaceById(target), null);
            });
		} 

		public override void CheckProgress()
	    {
			CampaignTutorialUtils.BuildingInUpgradeMode(_building, _places, ref _buildTimer);
        }

        public override void Start()
        {
	        base.Start();
	        
	        // Only refreshes the timer on cell changes; the next UI close then acts on the new
	        // state.
	        Game.State.City.ListenCityCellChange(Lifetime, (cityCellId, cityCell) => CheckProgress());
		}

        public override void Finish() {
	        // Analytics go out before the base step finishes.
	        Game.TutorialManager.SendAnalitics(TutorialPoint.House);
	        base.Finish();
		}
	}
}
