/*
 * Drives the town's top HUD through data binding: each [Bindable] property reads live game state
 * when it is read, and a view refreshes only when RaisePropertyChanged names that property. Start
 * readies the bindings, then Init creates a lifetime from Game.Lifetime and subscribes handlers to
 * hero, inventory, quest, chest, calendar, offer, news, satellite and UI manager events, ending
 * with a full rebind; OnDestroy terminates that lifetime. The daily and maintenance chests each
 * run a small None, Idle and Opening state machine: a click sets Opening, a coroutine waits a
 * little over a second, and then it either opens the chest or rolls the state back. A repeating
 * 15-second timer rotates the calendar event icon, and the public Open methods open windows, tabs
 * or popups.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Binding;
using Utils;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common;
using MelteLio.StrategyX.Common.Utils;
using MelteLio.StrategyX.Client.Api;
using I2.Loc;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Core.Extensions;
using System;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.Assets.System.Scripts;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI.Tabs;
using AgeOfPhoenix.Client.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using DG.Tweening;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI
{
    /// <summary>
    /// Property names passed to RaisePropertyChanged are plain strings that must match the
    /// [Bindable] members exactly. Renaming a property without updating every matching string
    /// leaves its view stale, with no compile error.
    /// </summary>
    public class TownTopUIPanel : UIController
    {
        #region Hero info and progress bars variables
        [SerializeField]
        private Image _heroExperienceProgressBarImage;

        /// <summary>
        /// Fraction of a full circle (arc length / 360) that the hero XP and energy rings may fill.
        /// It is 0 until Init sets it, so the half-progress getters yield 0 if they are read
        /// earlier.
        /// </summary>
        private float HeroProgressBarPercent = 0f;
        /// <summary>
        /// Arc length in degrees, set in Init: 180 on PC and 150 otherwise.
        /// </summary>
        private float HeroProgressBarAcrLength = 0f;

        #endregion Hero info and progress bars variables

        #region Last Quest variables

        /// <summary>
        /// Set as a side effect of reading LastQuest and cast to an int tab index in
        /// OpenActiveQuest. Member order therefore matters: Campaign is 0 and SuggestedQuest is 1.
        /// </summary>
        private QuestType _activeQuestType;

        #endregion Last Quest variables

        #region Daily Chest And Maintenance Chest Variables

        /// <summary>
        /// Shared by the daily and maintenance chests. None means nothing can be claimed, and Idle
        /// is set when a claimable chest waits for a click. Opening lasts from the click until the
        /// delayed coroutine decides the outcome.
        /// </summary>
        public enum DailyChestAnimationState
        {
            None,
            Idle,
            Opening,
        }

        private DailyChestAnimationState _chestState;
        /// <summary>
        /// Snapshot of _chestState, taken whenever _chestState is set outside an opening.
        /// OpenDailyChestPopup restores it when the popup cannot be shown.
        /// </summary>
        private DailyChestAnimationState _chestStateBeforeOpen;
        /// <summary>
        /// Starts at None, the enum default, and is only ever set to Opening or Idle here.
        /// ResetMaintenanceChest returns it to Idle whenever any window opens.
        /// </summary>
        private DailyChestAnimationState _maintenancechestState;

        #endregion Daily Chest And Maintenance Chest Variables

        #region QuestType Variables

        public enum QuestType
        {
            Campaign,
            SuggestedQuest,
        }

        #endregion QuestType Variables

        #region Alliance Halls (EventIcon) variables

        /// <summary>
        /// Created in Init, so it is still null during the first OnEnable, which Unity calls before
        /// Start. Every user of this field null-checks it.
        /// </summary>
        private TownTopQuestFlag _flagPanel;
        /// <summary>
        /// Position in GetCalendarEventsList that EventIcon shows. UpdateEventIconIndex advances it
        /// every 15 seconds and wraps it to 0.
        /// </summary>
        private int eventIconIndex = 0;

        #endregion Alliance Halls (EventIcon) variables

        #region Hero info and progress bars variables

        [Bindable]
        private string HeroLevel
        {
            get { return Game.State.Hero.HeroInfo.Level.ToString(); }
        }

        #region Xp

        [Bindable]
        private float XpProgress
        {
            get { return Game.State.Inventory.XpProgress; }
        }

        [Bindable]
        private float HalfXpProgress
        {
            // Scales XP progress to the ring's share of a circle and caps it there. For example,
            // on mobile with a scale of 150/360 ≈ 0.417, progress 0.6 gives 0.25, and progress 1.5
            // is capped at 0.417.
            get { return Mathf.Min(Game.State.Inventory.XpProgress * HeroProgressBarPercent, HeroProgressBarPercent); }
        }
        #endregion Xp

        #region Avatar

        [Bindable]
        private AsyncSprite Avatar
        {
            // Loaded through IconPreloader on each read. UpdateHeroInfo raises it when the hero
            // changes.
            get { return IconPreloader.LoadHeroAvatar(Game.State.Hero.HeroInfo); }
        }

        #endregion Avatar

        #region Energy

        [Bindable]
        private float EnergyProgress
        {
            get { return Game.State.Inventory.EnergyFillProgress; }
        }

        [Bindable]
        private float HalfEnergyProgress
        {
            get
            {
                // Same scaling as HalfXpProgress. For example, on PC (scale 0.5) a fill of 0.8
                // gives 0.4, and any fill at or above 1 gives 0.5.
                return Mathf.Min(
                    Game.State.Inventory.EnergyFillProgress * HeroProgressBarPercent,
                    HeroProgressBarPercent
                );
            }
        }

        [Bindable]
        private string EnergyRemainTimeText
        {
            // Recovery time is computed with the current HeroEnergyRegenerationPercent boost value
            // and formatted as a timer string.
            get { return Game.State.Hero.EnergyRecoveryTime(Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyRegenerationPercent)).ToTimerStr(); }
        }

        [Bindable]
        private bool ShowEnergyRemainTimer
        {
            // TotalMinutes is fractional, so any positive remaining time shows the timer, even 30
            // seconds (0.5 minutes). Zero or negative time hides it.
            get { return Game.State.Hero.EnergyRecoveryTime(Game.State.BoostsBag.GetCurrentValue(BoostKind.HeroEnergyRegenerationPercent)).TotalMinutes > 0; }
        }

        [Bindable]
        private Color HeroAvatarColor
        {
            // Half-transparent white while the hero is in a march, opaque white otherwise.
            // UpdateHeroInfo refreshes it.
            get { return Game.State.Hero.InMarch ? ColorExtension.WithAlpha(Color.white, 0.5f) : Color.white; }
        }

        [Bindable]
        private string Influence
        {
            get { return Game.State.Inventory.Influence.Count.ToCommaString(); }
        }

        #endregion Energy

        #endregion Hero info and progress bars variables

        #region Last Quest variables

        [Bindable]
        private string CountTotalDailyQuests
        {
            get { return Game.State.DailyQuests.TotalCountQuests.ToString(); }
        }

        [Bindable]
        private string CountFinishedDailyQuests
        {
            get { return Game.State.DailyQuests.TotalCountCompletedQuests.ToString(); }
        }

        [Bindable]
        private bool ShowCountTotalDailyQuests
        {
            get { return Game.State.DailyQuests.TotalCountQuests > 0; }
        }

        [Bindable]
        private bool ShowCountFinishedDailyQuests
        {
            get { return Game.State.DailyQuests.TotalCountCompletedQuests > 0; }
        }

        [Bindable]
        private string TimerDailyQuests
        {
            get { return Game.State.DailyQuests.ActiveTimer; }
        }

        [Bindable]
        private bool IsMap
        {
            // True only in the kingdom map state. The RebindAll subscribed to game state changes
            // in Init keeps it current.
            get { return Game.Manager.CurrentState == GameState.Kingdom; }
        }

        /// <summary>
        /// Counts campaign completions, and once the tutorial is off also adds regular and daily
        /// quest completions. For example, 3 campaign, 5 quest and 2 daily completions give 10, but
        /// only 3 during the tutorial. This property is not bindable itself; it feeds
        /// CountFinishedQuests and ShowCountFinishedQuests.
        /// </summary>
        private int FinishedQuestsNumber
        {
            get
            {
                int _finishedQuestsNumber = Game.State.CampaignManager.GetCompletedQuestsCount();
                if (!Game.State.CampaignManager.IsTutorialEnabled())
                {
                    _finishedQuestsNumber +=
                        Game.State.Quests.CompletedQuestsCount + Game.State.DailyQuests.TotalCountCompletedQuests;
                }
                return _finishedQuestsNumber;
            }
        }

        /// <summary>
        /// Counts all campaign tasks, plus the daily quest total outside the tutorial. Regular
        /// quests are not added here, unlike in FinishedQuestsNumber.
        /// </summary>
        [Bindable]
        private int CountQuestsNumber
        {
            get
            {
                int _countQuestsNumber = Game.State.CampaignManager.GetAllTasksCount();
                if (!Game.State.CampaignManager.IsTutorialEnabled())
                {
                    _countQuestsNumber += Game.State.DailyQuests.TotalCountQuests;
                }
                return _countQuestsNumber;
            }
        }

        [Bindable]
        private string CountQuests
        {
            get { return CountQuestsNumber.ToString(); }
        }

        [Bindable]
        private string CountFinishedQuests
        {
            get
            {
                return FinishedQuestsNumber.ToString();
            }
        }

        [Bindable]
        private bool ShowCountQuests
        {
            get
            {
                return CountQuestsNumber > 0;
            }
        }

        [Bindable]
        private bool ShowCountFinishedQuests
        {
            get
            {
                return FinishedQuestsNumber > 0;
            }
        }

        [Bindable]
        private bool ShowQuestFlag
        {
            // False until Init creates the flag panel. The panel's change subscription in Init
            // raises this name.
            get { return _flagPanel != null && _flagPanel.ShowQuestFlag; }
        }

        [Bindable]
        private AsyncSprite RecommendedQuestIcon
        {
            // Null when there is no recommended quest. ShowDefaultQuestIcon reads this getter, so
            // each read of either property makes an IconPreloader call.
            get { return Game.State.Quests.RecommendedQuest != null ? IconPreloader.LoadIcon(Game.State.Quests.RecommendedQuest) : null; }
        }

        [Bindable]
        private string LastQuest
        {
            // Reading this property picks which quest line to show and records the choice in
            // _activeQuestType, so each read can give a different result. It starts with the
            // recommended quest as SuggestedQuest. It then tries the current campaign act instead
            // when a random roll is even, the recommended name is empty, or the tutorial is on.
            get
            {
                string task = Game.State.Quests.RecommendedQuest != null ? Game.State.Quests.RecommendedQuest.GetLocalizedName().ToNoBreakSpaces() : string.Empty;
                _activeQuestType = QuestType.SuggestedQuest;

                // Next(0, 9) yields 0 through 8, so 5 of the 9 values are even. The campaign
                // branch is therefore tried about 56% of the time, even when a recommended quest
                // exists.
                int rnd = _random.Next(0, 9);
                if (rnd % 2 == 0 || task.IsNullOrEmpty() || Game.State.CampaignManager.IsTutorialEnabled())
                {
                    // If the act is missing or already claimed, the suggested quest stays in place
                    // even when the roll chose the campaign branch.
                    if (Game.State.CampaignManager.CurrentAct != null && Game.State.CampaignManager.CurrentAct.Status != CampaignItemStatus.CI_Claimed)
                    {
                        string actQuestTask = Game.State.CampaignManager.CurrentAct.GetShortTask();
                        // Falls back to the first active quest's task when the act has no short
                        // task.
                        if (actQuestTask.IsNullOrEmpty() && Game.State.CampaignManager.CurrentAct.ActiveQuests.Count > 0)
                        {
                            actQuestTask = Game.State.CampaignManager.CurrentAct.ActiveQuests.First().GetTask();
                        }
                        // During the tutorial the campaign task wins even when it is empty, so the
                        // returned text can be blank.
                        if (!actQuestTask.IsNullOrEmpty() || Game.State.CampaignManager.IsTutorialEnabled())
                        {
                            task = actQuestTask;
                            _activeQuestType = QuestType.Campaign;
                        }
                    }
                }

                // Raised from inside the getter because _activeQuestType may just have changed.
                // Without this, the view bound to CurrentQuestActive would keep the old type.
                RaisePropertyChanged("CurrentQuestActive");
                return task;
            }
        }

        /// <summary>
        /// ReturnType tells the binder that the boxed Enum is a QuestType.
        /// </summary>
        [Bindable(ReturnType = typeof(QuestType))]
        private Enum CurrentQuestActive
        {
            get { return _activeQuestType; }
        }

        [Bindable]
        private bool ShowDefaultQuestIcon
        {
            get { return RecommendedQuestIcon == null; }
        }

        /// <summary>
        /// One generator per panel instance, used only by LastQuest for its roll.
        /// </summary>
        private global::System.Random _random = new global::System.Random();

        [Bindable]
        private bool IsActCompleted
        {
            get
            {
                // Checks the campaign state and the act for null before reading the status, so it
                // yields false rather than dereferencing null.
                return Game.State.CampaignManager.State != null
                    && Game.State.CampaignManager.CurrentAct != null
                    && Game.State.CampaignManager.CurrentAct.Status == CampaignItemStatus.CI_Completed;
            }
        }
        #endregion Last Quest variables

        #region Daily Chest

        [Bindable]
        private string DailyChestTimer
        {
            get
            {
                // Null or empty text hides the timer through DailyChestTimerIsVisible.
                return Game.State.GachaChestManager.TimeToNewFreeChest;
            }
        }

        [Bindable]
        private bool DailyChestTimerIsVisible
        {
            get
            {
                return !string.IsNullOrEmpty(Game.State.GachaChestManager.TimeToNewFreeChest);
            }
        }

        [Bindable]
        private bool DailyChestIsVisible
        {
            get
            {
                // Constant true, whatever the chest or game state.
                return true;
            }
        }

        [Bindable(ReturnType = typeof(DailyChestAnimationState))]
        public Enum DailyChestState
        {
            get
            {
                // Each read first resyncs the state. In the city, with a claimable chest and no
                // opening in progress, it becomes Idle; otherwise the stored value is returned
                // unchanged.
                CheckDailyChestState();
                return _chestState;
            }
        }

        [Bindable]
        public bool DailyChestCanClame
        {
            get
            {
                return false;
            }
        }

        #endregion Daily Chest

        #region Survey variables

        [Bindable]
        private bool HaveSurvey
        {
            get
            {
                return Game.State.HaveSurvey;
            }
        }

        #endregion Survey variables

        #region Special Offer

        [Bindable]
        public bool SpecialOffer
        {
            get
            {
                // True only when the offers list is non-empty and its first entry is not null.
                // OpenBankSpecialOffer uses this to choose between the bundle tab and an error
                // message.
                var specialOffer = Game.State.BankOffersManager.GetSpecialOffers();
                return specialOffer.Count > 0 && specialOffer.FirstOrDefault() != null;
            }
        }

        #endregion Special Offer

        #region Daily Bonus

        [Bindable]
        private bool ShowDailyBonus
        {
            get
            {
                return Game.State.ChestManager.CanCheckInToday;
            }
        }

        #endregion Daily Bonus

        #region Maintenance Chest

        [Bindable]
        private bool ShowMaintenanceChest
        {
            get
            {
                return Game.State.ChestManager.IsMaintenanceChestAvailable();
            }
        }

        [Bindable(ReturnType = typeof(DailyChestAnimationState))]
        public Enum MaintenanceChestState
        {
            get
            {
                // A plain field read, unlike DailyChestState, which resyncs itself on every read.
                return _maintenancechestState;
            }
        }

        #endregion Maintenance Chest

        #region EventsCalendar variables

        [Bindable]
        private bool ShowEventsTimer { get; set; }

        [Bindable]
        private string TimerEventsText
        {
            // Shortest timer among the calendar events, formatted with the ToTimerStr(true)
            // variant.
            get { return Game.State.EventsCalendarManager.GetMinTimer().ToTimerStr(true); }
        }

        [Bindable]
        private AsyncSprite EventIcon
        {
            get
            {
                // Rebuilds the event list on every read and picks the entry at eventIconIndex. The
                // bounds check covers a list that has shrunk since the last rotation tick.
                List<CalendarItemData> eventsAndLaders = GetCalendarEventsList();

                if (eventsAndLaders == null || eventIconIndex >= eventsAndLaders.Count)
                    return null;

                AsyncSprite eventIcon = null;

                // Kinds other than KingdomEvent, Monsters and Ladder fall through and give no icon.
                switch (eventsAndLaders[eventIconIndex].Kind)
                {
                    case CalendarEventKind.KingdomEvent:
                        eventIcon = IconPreloader.LoadEventIcon(eventsAndLaders[eventIconIndex].KingdomEventDerscriptor.Boost.Kind);
                        break;

                    case CalendarEventKind.Monsters:
                        eventIcon = IconPreloader.LoadEventMonsterIcon(Game.Data.GetMonsterKindStr(eventsAndLaders[eventIconIndex].MonsterKindId));
                        break;

                    case CalendarEventKind.Ladder:
                        eventIcon = IconPreloader.LoadEventIcon(eventsAndLaders[eventIconIndex].LadderId.DescriptorId.GoalKind);
                        break;
                }

                return eventIcon;
            }
        }

        #endregion EventsCalendar variables

        #region Special offer countdown variables

        [Bindable]
        private bool IsSpecialOfferTimerIsOn
        {
            get
            {
                var specialOffer = Game.State.BankOffersManager.GetSpecialOffers();
                bool hasSpecialOffer = specialOffer.Count > 0 && specialOffer.FirstOrDefault() != null;
                // An EndTimeUtc of 0 counts as no deadline, so the countdown stays hidden.
                long endTime = hasSpecialOffer ? specialOffer.First().EndTimeUtc : 0;
                return endTime != 0;
            }
        }

        [Bindable]
        private string SpecialOfferTimer
        {
            get
            {
                var specialOffer = Game.State.BankOffersManager.GetSpecialOffers();
                bool hasSpecialOffer = specialOffer.Count > 0 && specialOffer.FirstOrDefault() != null;
                if (hasSpecialOffer)
                {
                    // EndTimeUtc is used as a tick count in UTC. Converting it to local time and
                    // comparing with a DateTimeOffset still compares the same instant. Once the
                    // deadline has passed, this asks the manager to update all offers.
                    DateTime offerEndTime = new DateTime(specialOffer.First().EndTimeUtc, DateTimeKind.Utc);
                    if (offerEndTime.ToLocalTime() <= DateTimeOffset.UtcNow)
                        Game.State.BankOffersManager.UpdateAllOffers();
                }
                // Empty when there is no offer; otherwise the first offer's end time formatted by
                // ToLocalUtcTimeString.
                return hasSpecialOffer ? specialOffer.First().EndTimeUtc.ToLocalUtcTimeString() : string.Empty;
            }
        }

        #endregion Special offer countdown variables

        #region VIP Status variables

        [Bindable]
        private bool ShowVipTimer
        {
            get { return Game.State.VipStatusManager.VipStatusIsActive; }
        }

        [Bindable]
        private string VipTimer
        {
            get { return Game.State.VipStatusManager.VipTimer; }
        }

        #endregion VIP Status variables

        #region News variables

        [Bindable]
        private bool ShowNews
        {
            get { return Game.State.SocialManager.GetUnreadNews().Any(); }
        }

        [Bindable]
        private string NewsCount
        {
            get { return Game.State.SocialManager.GetUnreadNews().Count.ToString(); }
        }

        #endregion News variables

        #region Campaign Notification variables

        [Bindable]
        private bool ShowCampaignChanges
        {
            // True when the campaign manager reports any completed quests. This and
            // CampaignChangesCount are refreshed on each act change.
            get { return Game.State.CampaignManager.GetCompletedQuestsCount() > 0; }
        }

        [Bindable]
        private string CampaignChangesCount
        {
            get { return Game.State.CampaignManager.GetCompletedQuestsCount().ToString(); }
        }

        #endregion Campaign Notification variables

        #region Satellites summary variables

        [Bindable]
        private string CountSiegedSatellites
        {
            get { return Game.State.SatelliteManager.GetSiegedSatellitesCount().ToString(); }
        }

        [Bindable]
        private string CountSatelliteEvents
        {
            get { return Game.State.SatelliteManager.GetSatelliteEventsCount().ToString(); }
        }

        [Bindable]
        private bool ShowCountSiegedSatellites
        {
            get
            {
                return Game.State.SatelliteManager.GetSiegedSatellitesCount() > 0;
            }
        }

        [Bindable]
        private bool ShowCountSatelliteEvents
        {
            get
            {
                return Game.State.SatelliteManager.GetSatelliteEventsCount() > 0;
            }
        }

        #endregion Satellites summary variables

        #region Alliance Halls shield variables

        [Bindable]
        private bool ShowAllianceHallIcon
        {
            get
            {
                // Returns false when there is no shield event. Otherwise the remaining time is the
                // event's FinishTime, used as ticks, minus the current UTC ticks.
                CalendarItemData shieldEvent = Game.State.EventsCalendarManager.GetShieldEvent();

                if (shieldEvent == null)
                    return false;

                TimeSpan timeSpan;
                TimeSpan ts = new TimeSpan(shieldEvent.FinishTime());
                timeSpan = ts.Subtract(new TimeSpan(DateTime.UtcNow.Ticks));

                // In hall state 1 the icon shows only while less than a full day remains. For
                // example, 30 hours gives Days 1 and hides it, 23 hours gives 0 and shows it, and
                // a passed finish time gives a negative value and shows it. Any other state always
                // shows the icon.
                if (shieldEvent.CurrentAllianceHallState == 1)
                    return timeSpan.Days < 1;

                return true;
            }
        }

        [Bindable]
        private string AllianceHallsTimer
        {
            get
            {
                // Uses the same remaining-time calculation as ShowAllianceHallIcon, and returns an
                // empty string when there is no shield event.
                var shieldEvent = Game.State.EventsCalendarManager.GetShieldEvent();

                if (shieldEvent == null)
                    return string.Empty;

                TimeSpan timeSpan;
                TimeSpan ts = new TimeSpan(shieldEvent.FinishTime());
                timeSpan = ts.Subtract(new TimeSpan(DateTime.UtcNow.Ticks));

                return timeSpan.ToTimerStr(true);
            }
        }

        [Bindable]
        private bool IsAllianceHallShielded
        {
            get { return Game.State.AllianceHallManager.ShieldIsUp(); }
        }

        #endregion Alliance Halls shield variables

        [Bindable]
        private bool ShowBoostCount
        {
            get { return Game.State.Inventory.GetTotalBoostsCount() != 0; }
        }

        [Bindable]
        private string BoostCount
        {
            get { return Game.State.Inventory.GetTotalBoostsCount().ToString(); }
        }

        [Bindable]
        private bool ShowBoostTimer
        {
            // Non-null while any booster timer is active. BoostTimer and BoostIcon read the same
            // minimum timer.
            get { return Game.State.Boosters.GetMinActiveTimer() != null; }
        }

        [Bindable]
        private string BoostTimer
        {
            get
            {
                TimerInfo timerInfo = Game.State.Boosters.GetMinActiveTimer();
                // Seconds left are measured against Game.TimeSource.Now.
                return timerInfo == null ? string.Empty : timerInfo.SecondsToFinish(Game.TimeSource.Now).ToTimerStr();
            }
        }

        [Bindable]
        private AsyncSprite BoostIcon
        {
            get
            {
                ActiveBoosterCardData boosterCard = Game.State.Boosters.GetMinActiveTimerBoost();
                if (boosterCard == null)
                    return null;
                else
                    return IconPreloader.LoadIcon(new ItemId(boosterCard.BoosterId));
            }
        }

        public int LastQuestTabIndex { get; set; }

        #region Unity callbacks

        /// <summary>
        /// Bindings are readied and rebuilt before Init runs. At that point LifetimeDefinition and
        /// _flagPanel do not exist yet and the progress scale is still 0. The RebindAll at the end
        /// of Init refreshes everything with real values.
        /// </summary>
        private void Start()
        {
            MakeBindReadyAndRebindAll();
            Init();
        }

        /// <summary>
        /// Terminating the lifetime drops every subscription that Init made with it.
        /// </summary>
        private void OnDestroy()
        {
            if (LifetimeDefinition != null)
            {
                LifetimeDefinition.Terminate();
            }
            // The popup-hide hook is static and shared between instances. It is cleared only when
            // it still targets this instance, so a newer panel's handler survives.
            if (DailyChestContent.OnDailyChestPopUpHide != null && DailyChestContent.OnDailyChestPopUpHide.Target == (object)this)
            {
                DailyChestContent.OnDailyChestPopUpHide = null;
            }
        }

        #endregion Unity callbacks

        #region Init

        /// <summary>
        /// Runs once from Start. It builds the lifetime and all subscriptions, sets the
        /// progress-ring scale, validates the quest flag, starts the icon rotation and finally
        /// rebinds everything.
        /// </summary>
        private void Init()
        {
            // Defined from Game.Lifetime and terminated in OnDestroy. Every lifetime-scoped
            // subscription below passes its Lifetime.
            LifetimeDefinition = MelteLio.StrategyX.Client.Api.Lifetimes.Lifetimes.Define(Game.Lifetime);
            _flagPanel = new TownTopQuestFlag(LifetimeDefinition.Lifetime, this);
            // Starts hidden. ValidateQuestFlag, called at the end of Init and on each window open
            // or close, decides whether to show it.
            _flagPanel.HideFlag();
            _flagPanel.SubscribeOnChanged(LifetimeDefinition.Lifetime, () => { RaisePropertyChanged("ShowQuestFlag"); });

            #region Hero info init

            // Pushes the hero info once now, then again on each hero change.
            UpdateHeroInfo(Game.State.Hero.HeroInfo);
            Game.State.Hero.ListenHeroChange(LifetimeDefinition.Lifetime, UpdateHeroInfo);
            Game.State.Hero.ListenHeroLevelChange(LifetimeDefinition.Lifetime, () => { RaisePropertyChanged("HeroLevel"); });

            // Only item kinds present in the change trigger updates. XP items refresh the XP ring,
            // and Energy items refresh the energy ring and its timer. Other inventory changes
            // raise nothing here.
            Game.State.Inventory.OnListenInventoryChanged(LifetimeDefinition.Lifetime, items =>
            {
                if (items.Items.Any(item => item.Kind == ItemKind.XP))
                {
                    RaisePropertyChanged("XpProgress");
                    RaisePropertyChanged("HalfXpProgress");
                }

                if (items.Items.Any(item => item.Kind == ItemKind.Energy))
                {
                    RaisePropertyChanged("EnergyProgress");
                    RaisePropertyChanged("HalfEnergyProgress");
                    RaisePropertyChanged("EnergyRemainTimeText");
                    RaisePropertyChanged("ShowEnergyRemainTimer");
                }

            });

            // Set after the subscriptions but before the final RebindAll, which is the first
            // rebind to see a non-zero scale. The scale is 150/360 ≈ 0.417 on mobile and 180/360 =
            // 0.5 on PC.
            HeroProgressBarAcrLength = Game.IsPCVersion ? 180f : 150f;
            HeroProgressBarPercent = HeroProgressBarAcrLength/360;

            #endregion Hero info init

            #region Last quest init

            // Subscribed with this panel's lifetime, so these handlers end when OnDestroy
            // terminates it.
            Game.State.ChestManager.ListenDailyBonusChange(LifetimeDefinition.Lifetime, OnDailyChestChanged);
            Game.State.ChestManager.ListenMeintenanceChest(() =>
            {
                RaisePropertyChanged("ShowMaintenanceChest");
                RaisePropertyChanged("MaintenanceChestState");
            });

            #endregion Last quest init

            // The initial daily chest state comes from ChestManager's claim flag. Later gacha
            // changes use GachaChestManager.CanClaimChest instead, in OnLokiChestChanged.
            _chestState = Game.State.ChestManager.ChestState.CanClaim ? DailyChestAnimationState.Idle : DailyChestAnimationState.None;
            _chestStateBeforeOpen = _chestState;
            // Overwrites the static hook, so the most recently initialised panel receives
            // popup-hide callbacks. OnDestroy clears the hook only if it still points to this
            // instance.
            DailyChestContent.OnDailyChestPopUpHide = OnDailyChestPopUpHide_ShowChest;
            Game.State.GachaChestManager.ListenGachaChestStateChanged(LifetimeDefinition.Lifetime, OnLokiChestChanged);
            Game.State.DailyQuests.ListenQuestsListRefreshed(LifetimeDefinition.Lifetime, OnDailyQuestsChanged);
            Game.State.DailyQuests.ListenQuestStatusChange(LifetimeDefinition.Lifetime, OnDailyQuestStatusChanged);
            Game.State.VipStatusManager.ListenVipStatusChange(LifetimeDefinition.Lifetime, OnVipStatusChanged);
            Game.State.Quests.ListenCompletedCountChanged(LifetimeDefinition.Lifetime, OnCompletedQuestsCountChanged);
            Game.State.Quests.ListenRecommendedQuestChanged(LifetimeDefinition.Lifetime, OnRecomendedQuestChanged);
            Game.State.EventsCalendarManager.ListenEventsCalendarChanged(LifetimeDefinition.Lifetime, OnCalendarChanged);
            Game.State.Boosters.SubscribeMarkerChanged(LifetimeDefinition.Lifetime, UpdateActiveBooster);

            Game.State.BankOffersManager.ListenBankOffersChanged(LifetimeDefinition.Lifetime, (offers) =>
            {
                RaisePropertyChanged("IsSpecialOfferTimerIsOn");
                RaisePropertyChanged("SpecialOffer");
            });

            // The quest flag is revalidated on every window open and every window close.
            Game.UI.Manager.SubscribeOnOpen(LifetimeDefinition.Lifetime, _flagPanel.ValidateQuestFlag);
            Game.UI.Manager.SubscribeOnClose(LifetimeDefinition.Lifetime, _flagPanel.ValidateQuestFlag);

            // Any window opening returns the maintenance chest to Idle. This ends the Opening
            // state that remains after a successful opening.
            Game.UI.Manager.SubscribeOnOpen(LifetimeDefinition.Lifetime, ResetMaintenanceChest);

            Game.State.SocialManager.ListenNewsListChanged(LifetimeDefinition.Lifetime, list =>
            {
                RaisePropertyChanged("ShowNews");
                RaisePropertyChanged("NewsCount");
            });

            // An act change alters the campaign counts, so both the campaign badge and the summary
            // quest counts are refreshed.
            Game.State.CampaignManager.SubscribeOnActChanged(LifetimeDefinition.Lifetime, act =>
            {
                RaisePropertyChanged("CampaignChangesCount");
                RaisePropertyChanged("ShowCampaignChanges");
                RebindeSummaryQuestsInfo();
            });

            // Lost, changed and added satellites all share one refresh.
            Game.State.SatelliteManager.SubscribeOnSatelliteLosted(LifetimeDefinition.Lifetime, RebindSatellites);
            Game.State.SatelliteManager.SubscribeOnSatelliteChanged(LifetimeDefinition.Lifetime, RebindSatellites);
            Game.State.SatelliteManager.SubscribeOnSatelliteAdded(LifetimeDefinition.Lifetime, RebindSatellites);

            // Each window close re-reads DailyChestState. That read resyncs the chest and shows
            // any state restored after an aborted opening.
            Game.UI.Manager.SubscribeOnClose(LifetimeDefinition.Lifetime, () =>
            {
                RaisePropertyChanged("DailyChestState");
                RaisePropertyChanged("SurveyState");
            });

            Game.State.EventsCalendarManager.SubscribeOnManagerInitedAction(LifetimeDefinition.Lifetime, () =>
            {
                RaisePropertyChanged("ShowAllianceHallIcon");
                RaisePropertyChanged("AllianceHallsTimer");
                RaisePropertyChanged("IsAllianceHallShielded");
                RaisePropertyChanged("EventIcon");
                RaisePropertyChanged("TimerEventsText");
            });

            Game.State.AllianceHallManager.SubscribeOnManagerInitedAction(LifetimeDefinition.Lifetime, () =>
            {
                RaisePropertyChanged("IsAllianceHallShielded");
            });

            Game.State.AllianceHallManager.SubscribeOnAHStatesChanged(LifetimeDefinition.Lifetime, state =>
            {
                RaisePropertyChanged("IsAllianceHallShielded");
            });

            // A captured city-button state, any game state change and any UI action each rebind
            // every property.
            Game.State.CityButtonsManager.SubscribeOnStateCaptured(LifetimeDefinition.Lifetime, RebindAll);
            AgeOfPhoenix.Client.Assets.System.Core.Game.Manager.ListenStateChanged(LifetimeDefinition.Lifetime, RebindAll);
            AgeOfPhoenix.Client.Assets.System.Core.Game.UI.Manager.SubscribeOnUIAction(LifetimeDefinition.Lifetime, (a, b) => RebindAll());

            _flagPanel.ValidateQuestFlag();
            // Unity finds UpdateEventIconIndex by its name string, so renaming the method stops
            // the rotation without a compile error. The first call comes after 15 seconds, then
            // every 15 seconds.
            InvokeRepeating("UpdateEventIconIndex", 15.0f, 15.0f);

            RebindAll();
        }

        #endregion Init

        #region Handlers

        #region On refresh binds

        /// <summary>
        /// Refreshes the four combined quest summary bindings. Quest, daily quest and act handlers
        /// all call it.
        /// </summary>
        private void RebindeSummaryQuestsInfo()
        {
            RaisePropertyChanged("CountQuests");
            RaisePropertyChanged("CountFinishedQuests");
            RaisePropertyChanged("ShowCountQuests");
            RaisePropertyChanged("ShowCountFinishedQuests");
        }

        private void RebindSatellites(RpcSatelliteData data)
        {
            RaisePropertyChanged("CountSiegedSatellites");
            RaisePropertyChanged("CountSatelliteEvents");
            RaisePropertyChanged("ShowCountSiegedSatellites");
            RaisePropertyChanged("ShowCountSatelliteEvents");
        }

        /// <summary>
        /// Advances the rotation index and wraps it. With 3 entries, index 2 becomes 3 and wraps to
        /// 0; with an empty list it stays at 0 and EventIcon returns null.
        /// </summary>
        private void UpdateEventIconIndex()
        {
            eventIconIndex++;

            int eventCounter = GetCalendarEventsList().Count;
            if (eventIconIndex >= eventCounter)
            {
                eventIconIndex = 0;
            }
            RaisePropertyChanged("EventIcon");
        }

        /// <summary>
        /// Calendar events come first, followed by the daily ladders when that list is not null.
        /// This fixes the rotation order.
        /// </summary>
        private List<CalendarItemData> GetCalendarEventsList()
        {
            List<CalendarItemData> eventsAndLaders = Game.State.EventsCalendarManager.GetEvents();
            List<CalendarItemData> dailyLadder = Game.State.EventsCalendarManager.GetLadders(LadderTimeKind.Daily);
            if (dailyLadder != null)
                eventsAndLaders.AddRange(dailyLadder);
            return eventsAndLaders;
        }

        private void CheckDailyChestState()
        {
            // An Opening state is left untouched, so a read during the open delay does not reset
            // the animation.
            if (Game.Manager.CurrentState == GameState.City && Game.State.ChestManager.ChestState.CanClaim && _chestState != DailyChestAnimationState.Opening)
            {
                // CanClaim is already true in this branch, so the state is set to Idle and the
                // restore snapshot is updated to match.
                _chestState = Game.State.ChestManager.ChestState.CanClaim ? DailyChestAnimationState.Idle : DailyChestAnimationState.None;
                _chestStateBeforeOpen = _chestState;
            }
        }

        /// <summary>
        /// Any booster marker change triggers a full rebind, which covers the boost count, timer
        /// and icon.
        /// </summary>
        private void UpdateActiveBooster(ActiveBoosterCardData obj)
        {
            RebindAll();
        }

        #endregion On refresh binds

        private void UpdateHeroInfo(HeroInfo hero)
        {
            RaisePropertyChanged("HeroLevel");
            RaisePropertyChanged("Avatar");
            RaisePropertyChanged("HeroAvatarColor");
        }

        public void OnHeroButtonClick()
        {
            var tab = Game.UI.GetTab(WindowId.HeroHouseWide, 1);
            tab.Open();
        }

        /// <summary>
        /// The passed count is ignored; the bindings re-read the totals from game state.
        /// </summary>
        private void OnCompletedQuestsCountChanged(int completedCount)
        {
            if (_flagPanel != null)
                _flagPanel.ValidateQuestFlag();
            RaisePropertyChanged("CountFinishedQuests");
            RaisePropertyChanged("ShowCountFinishedQuests");
            RebindeSummaryQuestsInfo();
        }

        /// <summary>
        /// Re-reading LastQuest rolls its random pick again, so a change of recommended quest can
        /// also switch the shown line to the campaign task.
        /// </summary>
        private void OnRecomendedQuestChanged(QuestDescriptor currentRecomendedQuest)
        {
            if (_flagPanel != null)
                _flagPanel.ValidateQuestFlag();
            RaisePropertyChanged("LastQuest");
            RaisePropertyChanged("RecommendedQuestIcon");
            RaisePropertyChanged("ShowDefaultQuestIcon");
            RebindeSummaryQuestsInfo();
        }

        private void OnDailyQuestsChanged()
        {
            RaisePropertyChanged("CountTotalDailyQuests");
            RaisePropertyChanged("CountFinishedDailyQuests");
            RaisePropertyChanged("ShowCountTotalDailyQuests");
            RaisePropertyChanged("ShowCountFinishedDailyQuests");
            RebindeSummaryQuestsInfo();
        }

        /// <summary>
        /// Any single quest status change triggers the same full daily refresh as a list refresh.
        /// </summary>
        private void OnDailyQuestStatusChanged(DailyQuestInfo quest)
        {
            OnDailyQuestsChanged();
        }

        private void OnVipStatusChanged(VipStatus _vipStatus)
        {
            RaisePropertyChanged("ShowVipTimer");
        }
        #endregion Handlers

        #region Interaction Functions

        /// <summary>
        /// During the tutorial this always opens the campaign act tab. Otherwise it reuses the tab
        /// stored for the Quests window; without one, it opens tab 1 after the campaign is
        /// completed and tab 0 before.
        /// </summary>
        public void OpenQuests()
        {
            if (Game.State.CampaignManager.IsTutorialEnabled())
            {
                Game.UI.GetTab<CampaignActTab>(WindowId.Campaign, 0).Open();
            }
            else
            {
                object arg = Game.UI.Manager.GetDataFromWindowStorage(WindowId.Quests);
                int startActTab = Game.State.CampaignManager.IsCompleted ? 1 : 0;
                // The stored value is unboxed with a cast, so it must be an int. The window opens
                // at the current chapter index.
                Game.UI.GetTab(WindowId.Quests, arg != null ? (int)arg : startActTab).Open(Game.State.CampaignManager.CurrentChapterIndex);
            }
        }

        public void OpenDailyQuests()
        {
            Game.UI.GetTab<DailyQuests_Tab>(WindowId.DailyQuests, 0).Open();
        }

        public void OpenDailyBonus()
        {
            Game.UI.GetTab<DailyBonusTab>(WindowId.DailyBonus, 0).Open();
        }

        public void OpenCampaign()
        {
            Game.UI.GetTab<CampaignActTab>(WindowId.Campaign, 0).Open();
        }

        public void OpenEvents()
        {
            Game.UI.GetTab<Events_Tab>(WindowId.Events, 0).Open();
        }


        /// <summary>
        /// Opens the Quests tab that matches the line LastQuest last chose, using the QuestType
        /// value as the index: 0 for Campaign, 1 for SuggestedQuest.
        /// </summary>
        public void OpenActiveQuest()
        {
            if (Game.State.CampaignManager.IsTutorialEnabled())
            {
                Game.UI.GetTab(WindowId.Campaign, 0).Open();
            }
            else
            {
                Game.UI.GetTab(WindowId.Quests, (int)_activeQuestType)
                    .Open(Game.State.CampaignManager.CurrentChapterIndex);
            }
        }

        public void OpenVip()
        {
            Game.UI.GetTab<VipStatus_Tab>(WindowId.VipStatusInfo, 0).Open();
        }

        public void OpenStore()
        {
            Game.UI.GetTab<Bank_Tab>(WindowId.BankOffers, 0).Open();
        }

        public void OpenNews()
        {
            Game.UI.GetTab<NewsTab>(WindowId.News, 0).Open();
        }

        public void OpenSurvey()
        {
            Game.UI.OpenPopup(PopupId.Survey);
        }

        public void OpenBankSpecialOffer()
        {
            if (SpecialOffer)
                Game.UI.GetTab<BundleDetailTab>(WindowId.BundleDetail, 0).Open();
            else
                Game.UI.Manager.ShowError(ScriptLocalization.BankOffer_SpecialOfferMissed);
        }

        /// <summary>
        /// Clicks are ignored while the chest is already opening. RebindAll pushes the Opening
        /// state at once, so the view changes before the 1.3-second delay ends.
        /// </summary>
        public void OpenDailyChest()
        {
            if (_chestState == DailyChestAnimationState.Opening)
                return;

            _chestState = DailyChestAnimationState.Opening;
            StartCoroutine(OpenDailyChestPopup());
            Game.Audio.Play(AudioId.ChestOpen);
            RebindAll();
        }

        /// <summary>
        /// Uses the same click guard as the daily chest, but raises only MaintenanceChestState.
        /// </summary>
        public void OpenMaintenanceChest()
        {
            if (_maintenancechestState == DailyChestAnimationState.Opening)
                return;

            _maintenancechestState = DailyChestAnimationState.Opening;
            StartCoroutine(OpenMaintenanceChestPopup());
            Game.Audio.Play(AudioId.ChestOpen);
            RaisePropertyChanged("MaintenanceChestState");
        }

        public void OpenRanking()
        {
            Game.UI.GetTab<RankingKingdomUsersTab>(WindowId.Ranking, 0).Open();
        }

        public void OpenCitadelProfile()
        {
            Game.UI.GetTab<Citadel_ProfileTab>(WindowId.Citadel, 1).Open();
        }

        #region Daily Chest Open Functions

        /// <summary>
        /// If the game has left the city or is switching state when the delay ends, the chest
        /// returns to its pre-click state. Otherwise the gacha window opens and the chest state
        /// goes to None.
        /// </summary>
        private IEnumerator OpenDailyChestPopup()
        {
            // adding a time interval after opening the chest but before the dialog appears
            yield return new WaitForSeconds(1.3f);
            if (Game.Manager.CurrentState == GameState.City && !Game.Manager.SwitchInProcess)
            {
                Game.UI.Manager.GetTab(WindowId.GachaChest, 0).Open();
                OnDailyChestPopUpHide_ShowChest();
            }
            else
            {
                // No property is raised here. The restored value reaches the view on the next
                // rebind or window close, through the DailyChestState re-read.
                _chestState = _chestStateBeforeOpen;
            }
        }

        private IEnumerator OpenMaintenanceChestPopup()
        {
            yield return new WaitForSeconds(1.2f);
            // Also requires that no window controller is active. On success the state stays
            // Opening until ResetMaintenanceChest runs on the next window open.
            if (Game.Manager.CurrentState == GameState.City && !Game.Manager.SwitchInProcess && !Game.UI.Manager.HasWindowActiveController)
            {
                Game.State.ChestManager.OpenMaintenanceChest();
            }
            else
            {
                _maintenancechestState = DailyChestAnimationState.Idle;
            }
            RaisePropertyChanged("ShowMaintenanceChest");
            RaisePropertyChanged("MaintenanceChestState");
        }

        public void ResetMaintenanceChest()
        {
            _maintenancechestState = DailyChestAnimationState.Idle;
            RaisePropertyChanged("MaintenanceChestState");
        }

        #endregion Daily Chest Open Functions

        public void OpenBoostersShop()
        {
            Game.UI.GetTab<BoostersShopCategoriesTab>(WindowId.BoostersShopCategories).Open();
        }

        /// <summary>
        /// Serves both as the static popup-hide hook and as a direct call right after the gacha
        /// window opens. The chest therefore reads None from the moment the popup appears.
        /// </summary>
        private void OnDailyChestPopUpHide_ShowChest()
        {
            _chestState = DailyChestAnimationState.None;
            _chestStateBeforeOpen = _chestState;
            RebindAll();
        }

        private void OnLokiChestChanged()
        {
            // Sets both the state and its snapshot from the gacha manager, overriding any Opening
            // in progress.
            _chestState = Game.State.GachaChestManager.CanClaimChest ? DailyChestAnimationState.Idle : DailyChestAnimationState.None;
            _chestStateBeforeOpen = _chestState;
            RebindAll();
        }

        private void OnDailyChestChanged()
        {
            RaisePropertyChanged("ShowDailyBonus");
        }

        private void OnQuestsChanged(int countFinishedQuests, QuestDescriptor currentRecomendedQuest)
        {
            if (_flagPanel != null)
                _flagPanel.ValidateQuestFlag();
            RaisePropertyChanged("CountFinishedQuests");
            RaisePropertyChanged("ShowCountFinishedQuests");
            RaisePropertyChanged("LastQuest");
            RaisePropertyChanged("RecommendedQuestIcon");
            RaisePropertyChanged("ShowDefaultQuestIcon");
        }

        private void OnCalendarChanged()
        {
            RaisePropertyChanged("ShowEventsTimer");
        }

        public void OpenAllianceHalls()
        {
            Game.UI.GetTab(WindowId.AllianceHallList, 0).Open();
        }

        public void OpenSatellites()
        {
            Game.UI.GetTab<SatellitesTab>(WindowId.Satellites, 0).Open();
        }

        public void OpenMiniMap()
        {
            Game.UI.GetTab<MiniMapTab>(WindowId.MiniMap).Open();
        }

        #region Unity callbacks

        /// <summary>
        /// Hides the flag while the panel is inactive; OnEnable revalidates it.
        /// </summary>
        private void OnDisable()
        {
            if (_flagPanel != null)
                _flagPanel.HideFlag();
        }

        /// <summary>
        /// On the first enable this runs before Start. _flagPanel is then still null, and the
        /// rebind happens before Init has set anything up.
        /// </summary>
        private void OnEnable()
        {
            if (_flagPanel != null)
                _flagPanel.ValidateQuestFlag();
            RebindAll();
        }

        #endregion Unity callbacks

        #endregion Interaction Functions
    }
}
