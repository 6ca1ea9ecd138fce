using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    /// <summary>
    /// Tutorial of acts 5 to 8: shows the act's hint in the city and points at what the act asks
    /// for, the places (or the building) of the building it needs, otherwise the campaign button.
    /// The acts differ only in the hint and the tutorial point they report.
    /// </summary>
    public abstract class CampaignTutorialBuildingAct : CampaignTutorialStep
    {
        private BuildingWithLevel _building;
        private List<int> _places;

        private TimerInfo _buildTimer;

        private readonly string _hintKey;
        private readonly int _tutorialPoint;

        protected CampaignTutorialBuildingAct(CampaignActState act, Lifetime lifetime, string hintKey, int tutorialPoint) : base(lifetime)
        {
            _act = act;
            _hintKey = hintKey;
            _tutorialPoint = tutorialPoint;
            _building = _act.Descriptor.Building;
            _places = _act.Descriptor.BuildingPlaces;

            CheckProgress();
        }

        public override bool InProgress => _buildTimer != null && !IsComplete;

        private PopupPosition mainPopupPosition => Game.IsPCVersion ? PopupPosition.Middle : PopupPosition.Bottom;

        public override void OnActUpdated(CampaignActState act)
        {
            _act = act;

            if (IsComplete)
                popup.Hide();
        }

        public override void OnTutorialAction(object obj)
        {
            arrow.Hide();
        }

        public override void OnUIAction(UIActionKind kind, object obj)
        {
            arrow.Hide();
            popup.Hide();

            if (kind == UIActionKind.UIClosed)
            {
                _currentTab = null;
                ProcessCity();
                return;
            }

            if (kind == UIActionKind.PopupOpened)
                _currentTab = null;

            if (IsComplete) return;

            if (kind == UIActionKind.TopWindowOpened)
            {
                if (obj is CampaignActTab)
                {
                    _currentTab = (obj as CampaignActTab).transform;
                    utils.TryFindButton(_currentTab, null, TutorialAnchorKind.ButtonCampaignAction, ArrowDirection.ToUp);
                }

                if (_building == null) return;

                if (obj is ConstructionTab)
                {
                    _currentTab = (obj as ConstructionTab).transform;
                    ProcessConstructionTab(obj as ConstructionTab, _building.BuildingType);
                }

                if (obj is GeneralInfoTab)
                {
                    _currentTab = (obj as GeneralInfoTab).transform;
                    ProcessGeneralInfoTab(obj as GeneralInfoTab, _building.BuildingType);
                }
            }
        }

        void ProcessCity()
        {
            if (IsComplete) return;

            popup.ShowSmallLocale(_hintKey, mainPopupPosition);

            // Goals other than a building are reached through the act's own action button.
            if (_building == null)
                FindCampaignButton();
            else if (InProgress)
                FindFreeButton();
            else
                ProcessHighLightBuildings();
        }

        /// <summary>
        /// A new building is pointed at on its first place; an act without places raises a
        /// building the city already has, so that building is shown, or the campaign button while
        /// there is none.
        /// </summary>
        private void ProcessHighLightBuildings()
        {
            if (InProgress || IsComplete) return;

            if (_places.Count == 0)
            {
                if (Game.State.City.GetCellIdOfMaxLevelBuilding(_building.BuildingType) == null)
                    FindCampaignButton();
                else
                    ShowBuilding(_building.BuildingType, () => !InProgress && !IsComplete);
                return;
            }

            var target = _places[0];
            city.ActivatePlaces(_places, false, () =>
            {
                // Construction may have started while the places were being activated.
                if (InProgress || IsComplete) return;

                arrow.Show(city.GetPlaceById(target), null);
            });
        }

        public override void CheckProgress()
        {
            if (_building != null)
                CampaignTutorialUtils.BuildingInUpgradeMode(_building, _places, ref _buildTimer);
        }

        public override void Start()
        {
            base.Start();

            Game.State.City.ListenCityCellChange(Lifetime, (cityCellId, cityCell) => CheckProgress());
        }

        public override void Finish()
        {
            Game.TutorialManager.SendAnalitics(_tutorialPoint);
            base.Finish();
        }
    }
}
