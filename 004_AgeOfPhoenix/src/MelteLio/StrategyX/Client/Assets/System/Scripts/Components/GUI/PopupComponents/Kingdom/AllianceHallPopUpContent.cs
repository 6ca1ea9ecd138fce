/*
 * Popup content for an alliance hall that binds the hall's name, owner, banner, location, boost
 * and shield timer, and offers spy, attack, joint attack and reinforcement actions. Show picks
 * either a tabbed mode over all halls, when no data is passed, or a single hall given by id, then
 * subscribes under the popup lifetime to hall capture, hall state and calendar changes. Init
 * caches the hall info and sets up the banner and boost widgets. CheckAHState re-reads the shield
 * calendar event and rebinds, so the timer and button state follow these updates.
 */
using System;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using static AgeOfPhoenix.Client.Assets.System.Core.Game;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Kingdom;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using Binding;
using Map.Utils;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using JetBrains.Annotations;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.PopupComponents.Kingdom
{
    public class AllianceHallPopUpContent : PopupContent
    {
        [UsedImplicitly, SerializeField] private BoostItemWidget _boost;
        [UsedImplicitly, SerializeField] private GenericAllianceBannerWidget _allianceBanner;

        private AllianceHallInfoCropped _info;
        private AllianceHallEssentialInfo _infoFull;
        private CalendarItemData _calendarEvent;
        /// <summary>
        /// Id of the hall shown in tabbed mode; it starts at 1 and is kept between shows unless the
        /// history moves forward.
        /// </summary>
        private int _selectedHall = 1;

        [Bindable(ReturnType = typeof (ButtonsState))]
        private Enum PopupButtonsState
        {
            // Checks run in order and the first match wins, so a missing shield event shows
            // EmptyEvent even on the user's own hall, and an active shield outranks not being in
            // an alliance.
            get
            {
                if (Game.State.EventsCalendarManager.GetShieldEvent() == null)
                    return ButtonsState.EmptyEvent;
                if (Game.State.AllianceHallManager.ShieldIsUp(_info.HallId))
                    return ButtonsState.ActiveShield;
                if (Game.State.AlliancesManager.UserAllianceInfo == null)
                    return ButtonsState.NotInAlliance;
                if (Game.State.AlliancesManager.IsMyAlliance(_info.AllianceInfoCropped))
                    return ButtonsState.IsMyHall;
                return ButtonsState.CanAttack;
            }
        }

        [Bindable]
        private bool ShieldIsActive
        {
            get
            {
                return false;
            }
        }

        [Bindable]
        private AsyncSprite BackgroundImage
        {
            get
            {
                return IconPreloader.LoadBackground(_info);
            }
        }


        [Bindable]
        private string HallName
        {
            get
            {
                return _info.GetLocalizedName();
            }
        }

        [Bindable]
        private bool IsCaptured
        {
            // AllianceName and AllianceBanner below read the owner directly, so they only apply
            // while this is true.
            get { return _info.AllianceInfoCropped != null; }
        }

        [Bindable]
        private bool IsCapturedByMyAlliance
        {
            get {return Game.State.AlliancesManager.IsMyAlliance(_info.AllianceInfoCropped);}
        }

        [Bindable]
        private bool InAlliance
        {
            get { return Game.State.AlliancesManager.UserAllianceInfo != null; }
        }

        [Bindable]
        private string AllianceName
        {
            get { return _info.AllianceInfoCropped.GetNameWithTag(); }
        }

        [Bindable]
        private AllianceBanner AllianceBanner {get { return _info.AllianceInfoCropped.AllianceBanner; }}

        [Bindable]
        private string Location {get { return _info.Location.ToTagString(); } }

        [Bindable]
        private bool TabIsActive(int index)
        {
            return index == _selectedHall;
        }


        [Bindable]
        private string ShieldTimer
        {
            get
            {
                if (_calendarEvent == null)
                {

                    // Used when CheckAHState found no shield event.
                    return "0:00";
                }

                // Remaining time is the event finish ticks minus the current UTC ticks, formatted
                // as a timer.
                var timeremained = new TimeSpan(_calendarEvent.FinishTime())
                    .Subtract(new TimeSpan(DateTime.UtcNow.Ticks));
                return timeremained.ToTimerStr(true);
            }
        }

        [Bindable]
        private bool MultiplyMode { get; set; }

        protected override void Show(object data)
        {
            if (data==null)
            { 
                MultiplyMode = true;
                // Moving forward in UI history resets the tabbed view to hall 4, while moving back
                // keeps the last selected hall.
                if(UI.Manager.GetHistoryDirection()== UIHistoryMoveDirection.Forward)
                    _selectedHall = 4;
                // Finds the hall whose id equals the selected tab index.
                Init(Game.State.AllianceHallManager.AllianceHalls.Find(item => item.Info.HallId.Id == _selectedHall));
            }
            else
            {
                MultiplyMode = false;
                var newHall = data as AllianceHallId;
                Init(Game.State.AllianceHallManager.GetAllianceHallInfo(newHall));
            }
            // Subscriptions use the popup's own lifetime, so they end when the popup does; a
            // capture rebinds everything, while state and calendar changes refresh the shield
            // event first.
            Game.State.AllianceHallManager.SubscribeOnAHCaptured(LifetimeDefinition.Lifetime, pos =>
            {
                MakeBindReadyAndRebindAll();
            });
            Game.State.AllianceHallManager.SubscribeOnAHStatesChanged(LifetimeDefinition.Lifetime, state =>
            {
                CheckAHState();
            });
            Game.State.EventsCalendarManager.ListenEventsCalendarChanged(LifetimeDefinition.Lifetime, CheckAHState);
            base.Show(data);
            MakeBindReadyAndRebindAll();
        }

        private void Init(AllianceHallEssentialInfo info)
        {
            _info = info.Info;
            _infoFull = info;
            // Both the banner and the boost widget are set up from the cropped info, while the
            // full info is only stored.
            _allianceBanner.SetBannerClickable(_info.CapturedBy);
            _boost.Initialize(_info.GetAllianceHallBoost());
            CheckAHState();
        }

        private void CheckAHState()
        {
            // Cached so ShieldTimer reads the event without asking the calendar again on each
            // binding.
            _calendarEvent = Game.State.EventsCalendarManager.GetShieldEvent();
            RebindAll();
        }

        public void SelectTab(int index)
        {
            // Changing the tab switches to another hall and redoes Init, so the widgets and
            // bindings follow the new hall.
            _selectedHall = index;
            SetActiveTab();
        }
        private void SetActiveTab()
        {
            Init(Game.State.AllianceHallManager.AllianceHalls.Find(item => item.Info.HallId.Id == _selectedHall));
            MakeBindReadyAndRebindAll();
        }
        public void ShowAllianceHallInfo()
        {
            _info.ShowInfo();
        }
        public void Spy()
        {
                UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenSpyAllianceHall(_info.Location, _info.HallId);
        }

        public void Attack()
        {
                UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenAttackAllianceHall(_info.Location, _info.HallId);
        }

        /// <summary>
        /// Unlike the map-cell onslaught, this checks no enemy-alliance condition; the refusal
        /// popup is told it concerns an alliance hall.
        /// </summary>
        public void JointAttack()
        {
            var userInAlliance = Game.State.AlliancesManager.UserAllianceInfo != null;
            var haveShrineOfWar = Game.State.City.BuildingContstructed(BuildingType.ShrineOfWar);
            var hasRights = Game.State.AlliancesManager.AllianceActionIsAllowed(AllianceManagementActionType.InitiateJointAttackAction);

            if (userInAlliance && haveShrineOfWar && hasRights)
            {
                UI.OpenPopup(PopupId.OnslaughtBeginPopup, new OnslaughtBeginContent.Data {Location = _info.Location, HallId = _info.HallId});
            }
            else
            {
                UI.OpenPopup(PopupId.CantOnslaughtPopup, new CantOnslaughtContent.CantOnslaughtData
                {
                    HaveShrineOfWar = haveShrineOfWar,
                    YouInAlliance = userInAlliance,
                    HasRights = hasRights,
                    IsAllianceHallOnslaught = true
                });
            }
        }
        public void SendReinforcement()
        {
                UI.GetTab<ChooseArmyTab>(WindowId.ChooseArmy, 0).OpenReinforcementAllianceHall(_info.Location, _info.HallId, true);
        }
        /// <summary>
        /// The values match the results of PopupButtonsState.
        /// </summary>
        public enum ButtonsState
        {
            NotInAlliance,
            ActiveShield,
            IsMyHall,
            CanAttack,
            EmptyEvent
        }

        public void GotoCoordinate()
        {
            _info.Location.Open();
        }
    }
}
