/*
 * Holds the client-side model of the signed-in player. The constructor creates one manager per
 * game subsystem, all bound to the given lifetime, and the getters expose them to the rest of the
 * client. Load fills that model from a full server snapshot in a fixed order. It stores the user
 * info, builds the global requirements manager over several managers, routes server notifications
 * to the matching managers, applies the snapshot through SetState, initializes the inventory, and
 * only then marks the state initialized and fires the initialized signal. The map manager is the
 * one member created lazily, and several managers are queued on the schedule initializer instead
 * of being initialized inline. Properties derived from the start user info (PlayerName, AvatarId,
 * AllianceRank, IsPlayer) read a field that only Load assigns, so they are meant to be used after
 * Load.
 */
using DG.Tweening;
using System;
using UnityEngine;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core.Managers;
using Facebook.Unity;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.GD;
using MelteLio.StrategyX.Common.RequirementsSystem;
using MelteLio.StrategyX.Common.ResearchSystem;
using MelteLio.StrategyX.Common.ResourceSystem;
using Map;
using Map.Managers;
using Map.Objects;
using Map.Utils;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.Assets.System.Core.GameLogic;
using MelteLio.StrategyX.Client.Assets.System.Scripts.Core;
using AgeOfPhoenix.Client.Assets.Map;

namespace AgeOfPhoenix.Client.Assets.System.Core
{
	public class PlayerState
	{
		public PlayerState (Lifetime lifetime)
		{
			// When the owning lifetime ends, Initialized goes back to false, so code holding this
			// object can tell that the state was torn down. The managers below receive the same
			// lifetime and are tied to it too.
			lifetime.AddAction(() =>
				{
					_initialized = false;
				});

			// Listeners added through SubscribeOnStateInitialized hang off this signal. Load is
			// the only place that fires it.
			_onStateInitialized = new Utils.Signal(lifetime);
			// Collects managers that SetState queues for deferred initialization, rather than
			// initializing them inline during Load.
			_scheduleInitializer = new ScheduleInitializeManager(lifetime);
			_boostsBag = new ClientBoostsBag(lifetime);
			_cityManager = new ClientCityManager (lifetime);
			_userArmy = new UserArmyManager (lifetime);
			_questsManager = new ClientQuestsManager(lifetime);
			_researchLab = new ClientResearchManager(lifetime);
			_hero = new ClientHeroManager(lifetime);
			_heroSkills = new ClientHeroSkillsManager(lifetime);
			_equipment = new ClientEquipment(lifetime);
			_inventory = new ClientInventory(lifetime);
			_dailyQuests = new ClientDailyQuestsManager(lifetime);
			_chestManager = new ClientChestManager(lifetime);
			_notificationManager = new ClientNotificationManager(lifetime);
			_vipStatusManager = new ClientVipStatusManager(lifetime);


			_reportsManager = new ReportsManager (lifetime);
			_craftQueue = new ClientCraftQueue (lifetime);
			_eventsCalendarManager = new EventsCalendarManager(lifetime);
			_gemFuseQueue = new ClientGemFuseQueue(lifetime);
			_chatManager = new ClientChatManager(lifetime);
			_alliancesManager = new AlliancesManager(lifetime);
			_socialManager = new SocialManager(lifetime);
			_boostersManager = new ClientBoostersManager(lifetime);
			_jointAttackManager = new ClientJointAttackManager(lifetime);
			_reinforcementManager = new ReinforcementManager(lifetime);
			_bankOffersManager = new BankOffersManager(lifetime);
			_allianceHallManager = new ClientAllianceHallManager(lifetime);
			_campaignManager = new CampaignManager(lifetime);
			_cityButtonsManager = new CityButtonsManager (lifetime);
			_satelliteManager = new SatellitesManager(lifetime);
			_freeShieldManager = new ClientFreeShieldManager(lifetime);
			_counselorManager = new ClientCounselorManager(lifetime);
			_gachaChestManager = new ClientGachaChestManager(lifetime);
			_moderationManager = new ClientChatModerationManager(lifetime);
			_serverMaintenanceManager = new ServerMaintenanceManager(lifetime);
			_mailContactsManager = new MailContactsManager(lifetime);
			_kingdomsMapManager = new KingdomsMapManager(lifetime);
			_allianceShopManager = new ClientAllianceShopManager(lifetime);
		}

		/// <summary>
		/// True from the end of Load until the constructor's lifetime ends. It is set before the
		/// signal fires, so listeners already see true.
		/// </summary>
		public bool Initialized { get { return _initialized; } }
		
		public ScheduleInitializeManager ScheduleInitializeManager
		{
			get { return _scheduleInitializer; } 
		}
		public ClientHeroSkillsManager HeroSkills
		{
			get { return _heroSkills; }
		}
		public ClientHeroManager Hero
		{
			get { return _hero; }
		}
		public ClientInventory Inventory 
		{
			get
			{ 
				return _inventory;
			}
		}
		public ClientEquipment Equipment
		{
			get
			{ 
				return _equipment;
			}
		}
		public ClientBoostsBag BoostsBag
		{
			get { return _boostsBag; }
		}
		public ClientCityManager City 
		{
			get
			{
				return _cityManager;
			}
		}
		public UserArmyManager UserArmy 
		{
			get
			{
				return _userArmy;
			}		
		}

		public MapManager MapManager
		{
			// Created on first access instead of in the constructor, and not bound to the
			// constructor's lifetime. During Load the first access happens in
			// SubscribeServerNotifications, where the march-status subscription reads
			// MapManager.Context immediately.
			get { return _mapManager ?? (_mapManager = new MapManager(new StrategyXContextProvider())); }
		}

		public KingdomsMapManager KingdomsMapManager
		{
			get { return _kingdomsMapManager; }
		}


		public ClientResearchManager ResearchLab
		{
			get
			{ 
				return _researchLab; 
			}
		}
		public ClientQuestsManager Quests
		{
			get
			{ 
				return _questsManager; 
			}
		}

		public ClientBoostersManager Boosters
		{
			get { return _boostersManager; }
		}

		public ClientDailyQuestsManager DailyQuests
		{
			get
			{ 
				return _dailyQuests; 
			}
		}

		public ClientChestManager ChestManager
		{
			get { return _chestManager; }
		}

		public ClientNotificationManager NotificationManager
		{
			get { return _notificationManager; }
		}

		public ClientVipStatusManager VipStatusManager
		{
			get { return _vipStatusManager; }
		}


		public ClientCraftQueue CraftQueue
		{
			get { return _craftQueue; }
		}

		public ReportsManager ReportsManager
		{
			get { return _reportsManager; }
		}

		public EventsCalendarManager EventsCalendarManager
		{
			get { return _eventsCalendarManager; }
		}
		public ClientGemFuseQueue GemFuseQueue
		{
			get { return _gemFuseQueue; }
		}
		public ClientChatManager ChatManager
		{
			get { return _chatManager; }
		}
		public AlliancesManager AlliancesManager
		{
			get { return _alliancesManager; }
		}
		public SocialManager SocialManager
		{
			get { return _socialManager; }
		}
		public ClientJointAttackManager JointAttackManager
		{
			get { return _jointAttackManager; }
		}
		public ReinforcementManager ReinforcementManager
		{
			get { return _reinforcementManager; }
		}
		public BankOffersManager BankOffersManager
		{
			get { return _bankOffersManager; }
		}
		public ClientAllianceHallManager AllianceHallManager
		{
			get { return _allianceHallManager; }
		}

		public CampaignManager CampaignManager
		{
			get { return _campaignManager; }
		}
		public CityButtonsManager CityButtonsManager
		{
			get { return _cityButtonsManager; }
		}
		public SatellitesManager SatelliteManager 
		{
			get { return _satelliteManager; }
		}

        public ClientFreeShieldManager FreeShieldManager => _freeShieldManager;
        public ClientCounselorManager CounselorManager => _counselorManager;

		public ClientGachaChestManager GachaChestManager => _gachaChestManager;
		
		public ClientChatModerationManager ModerationManager => _moderationManager;
		
		public ServerMaintenanceManager ServerMaintenanceManager => _serverMaintenanceManager;
		public MailContactsManager MailContactsManager => _mailContactsManager;
		public ClientAllianceShopManager AllianceShop => _allianceShopManager;
		public UserInfoCropped StartUserInfo
		{
			get { return _startUserInfo; }
		}
		
		/// <summary>
		/// SetState overwrites this from the snapshot's HaveSurvey, so a value set before Load is
		/// replaced.
		/// </summary>
		public bool HaveSurvey
		{
			get { return _surveyStatus; }
			set { _surveyStatus = value; }
		}

		/// <summary>
		/// A null userId gives false without touching _startUserInfo. Any other id is compared by
		/// its Id against the loaded user's id, which needs Load to have run.
		/// </summary>
		public bool IsPlayer(UserId userId)
		{
			return userId != null && userId.Id == _startUserInfo.UserId.Id;
		}

		public string PlayerName
		{
			// Reads the name from _startUserInfo, which the user-name-changed subscription updates
			// in place. So after a rename notification this returns the new name.
			get { return _startUserInfo.UserName.RemoveEndSymbol(); }
		}

		public int AvatarId
		{
			// The avatar value is cast straight to int with no range check.
			get { return (int) _startUserInfo.UserAvatarInfo.Avatar; }
		}

		/// <summary>
		/// The listener's subscription lives as long as the caller's lifetime, not this object's.
		/// The signal fires only at the end of Load, so a caller that may subscribe late can check
		/// Initialized first.
		/// </summary>
		public void SubscribeOnStateInitialized(Lifetime lifetime, Action listener)
		{
			_onStateInitialized.Subscribe(lifetime, listener);
		}

		public AllianceMemberRank AllianceRank
		{
			get { return _startUserInfo.Rank; }
		}

		/// <summary>
		/// Everything below except _initialized, _startUserInfo, _surveyStatus and _mapManager is
		/// assigned once in the constructor. _startUserInfo is set by Load, and _mapManager stays
		/// null until MapManager is first read.
		/// </summary>
		private Utils.Signal _onStateInitialized;
		private bool _initialized;
		private ScheduleInitializeManager _scheduleInitializer;
		private UserInfoCropped _startUserInfo;
		private bool _surveyStatus;
		private ClientCityManager _cityManager;
		private UserArmyManager _userArmy;
		private ClientResearchManager _researchLab;
		private ClientHeroSkillsManager _heroSkills;
		private ClientHeroManager _hero;
		private ClientQuestsManager _questsManager;
		private ClientInventory _inventory;
		private ClientEquipment _equipment;
		private ClientBoostsBag _boostsBag;
		private ClientDailyQuestsManager _dailyQuests;
		private ClientChestManager _chestManager;
		private ClientNotificationManager _notificationManager;
		private ClientVipStatusManager _vipStatusManager;
		private ReportsManager _reportsManager;
		private ClientCraftQueue _craftQueue;
		private EventsCalendarManager _eventsCalendarManager;
		private ClientGemFuseQueue _gemFuseQueue;
		private ClientChatManager _chatManager;
		private AlliancesManager _alliancesManager;
		private ClientBoostersManager _boostersManager;
		private SocialManager _socialManager;
		private ClientJointAttackManager _jointAttackManager;
		private ReinforcementManager _reinforcementManager;
		private BankOffersManager _bankOffersManager;
		private MapManager _mapManager;
		private KingdomsMapManager _kingdomsMapManager;
		private ClientAllianceHallManager _allianceHallManager;
		private CampaignManager _campaignManager;
		private CityButtonsManager _cityButtonsManager;
		private SatellitesManager _satelliteManager;
		private ClientFreeShieldManager _freeShieldManager;
		private ClientCounselorManager _counselorManager;
		private ClientGachaChestManager _gachaChestManager;
		private ClientChatModerationManager _moderationManager;
		private ServerMaintenanceManager _serverMaintenanceManager;
		private MailContactsManager _mailContactsManager;
		private ClientAllianceShopManager _allianceShopManager;

		/// <summary>
		/// Order matters here. _startUserInfo is stored first because the rename handlers and the
		/// derived properties read it. The requirements manager is built over the manager objects
		/// before they are filled and keeps those references. Subscriptions are registered before
		/// the snapshot is applied. Inventory Init runs after SetState has given the inventory its
		/// items.
		/// </summary>
		public void Load(UserFullState state)
		{
			_startUserInfo = state.UserInfo;
			Game.Internal.RequirementsManager = new RequirementsManager(_inventory, _cityManager, _userArmy, _researchLab, Game.Data, _boostsBag, _heroSkills);
			SubscribeServerNotifications();
			// Saves the loaded user's id as a string in PlayerPrefs under the settings key, so it
			// is kept across sessions on this device.
			PlayerPrefs.SetString(SettingsHelper.UserIdParamKey, state.UserInfo.UserId.Id.ToString());
			SetState(state);

			
			_inventory.Init();
			// Set before Fire so that listeners reacting to the signal already find Initialized
			// true.
			_initialized = true;
			_onStateInitialized.Fire();
		}      

		private void SubscribeServerNotifications()
		{
			// Every subscription here uses the game-wide lifetime, not the lifetime passed to the
			// constructor. Their lifetime is therefore governed by Game.Lifetime.
			var notifications = Game.Rpc.Notifications;
			var lifetime = Game.Lifetime;

			// A maintenance notice does not update any manager. It records the unreachable-server
			// error and restarts the game.
			notifications.SubscribeNotifyServerMaintenance(lifetime, info =>
				{
					Game.Root.LastError = ErrorMessageId.ServerIsUnreachable;
					Game.Root.RestartGame();
				});
			// Each building change is applied to a single city cell, identified by the
			// notification's cell id, using the given action.
			notifications.SubscribeBuildingChanged(lifetime, notification => _cityManager.SetCell(notification.CellId, notification.Building, notification.Action));
			// Timer notifications go straight to the global timer registry, whose full list
			// SetState loads from the snapshot.
			notifications.SubscribeTimerFinished(lifetime, Game.Timers.RemoveTimer);
			notifications.SubscribeTimerUpdated(lifetime, Game.Timers.UpdateTimer);
			notifications.SubscribeTimerAdded(lifetime, Game.Timers.AddTimer);
			notifications.SubscribeCityArmyChanged(lifetime, _userArmy.ArmyChanged);
			notifications.SubscribeCraftQueueChanged(lifetime, _craftQueue.ApplyChange);
			notifications.SubscribeResearchChanged(lifetime, _researchLab.ResearchItemChange);
			notifications.SubscribeHeroChanged(lifetime, _hero.HeroChange);
			notifications.SubscribeHeroLevelChanged(lifetime, _hero.HeroLevelChanged);
			notifications.SubscribeSuggestedQuestCompleted(lifetime, _questsManager.OnSuggestedQuestCompleted);
			notifications.SubscribeSuggestedQuestCountChanged(lifetime, _questsManager.OnSuggestedQuestCountChanged);
			notifications.SubscribeInventoryChanged(lifetime, _inventory.ApplyChange);
			notifications.SubscribeEquipmentInventoryChanged(lifetime, _equipment.ApplyChange);
			notifications.SubscribeBoostChanged(lifetime, _boostsBag.ApplyChange);
			notifications.SubscribeHeroTalentMastered(lifetime, _heroSkills.ApplyTalent);
			notifications.SubscribeDailyQuestStatusChanged(lifetime, _dailyQuests.QuestStatusChanged);
			notifications.SubscribeDailyQuestsRefreshed(lifetime, _dailyQuests.QuestsListRefreshed);
			notifications.SubscribeLokiChestChanged(lifetime, _chestManager.ScoutChestChanged);
			notifications.SubscribeDailyBonusReady(lifetime, _chestManager.DailyBonusesChanged);
			notifications.SubscribeVipChanged(lifetime, _vipStatusManager.VipStatusChanged);
			notifications.SubscribeReportAcquired(lifetime, _reportsManager.ReportAcquired);
			notifications.SubscribeCalendarStateUpdated(lifetime, _eventsCalendarManager.OnEventsCalendarChanged);
			notifications.SubscribeGemFuseQueueChanged(lifetime, _gemFuseQueue.ApplyChange);
			notifications.SubscribeAllianceChatMessageReceived(lifetime, _chatManager.AllinaceChatChangedNotification);
			notifications.SubscribeKingdomChatMessageReceived(lifetime, _chatManager.KingdomChatChangedNotification);
			notifications.SubscribePrivateMailReceived(lifetime, _mailContactsManager.PrivateMessageChanged);
			// AllianceRankChanged is subscribed twice: here for the alliances manager and below
			// for the joint attack manager, so each rank change reaches both.
			notifications.SubscribeAllianceRankChanged(lifetime, _alliancesManager.AllianceMemberRankChanged);
			notifications.SubscribeSubmissionRequestSent(lifetime, _alliancesManager.OnSentSubmissionRequestsChanged);
			notifications.SubscribeNumberOfAvailableHelpsChanged(lifetime, _alliancesManager.OnNumberOfHeplChanged);
			notifications.SubscribeMyAllianceHelpChanged(lifetime, _alliancesManager.OnMyHeplChanged);
			notifications.SubscribeMyAllianceInfoUpdated(lifetime, _alliancesManager.OnMyAllianceInfoChanged);
			notifications.SubscribeNumberOfAllianceInvitesAndSubmissionsChanged(lifetime, _alliancesManager.NumberOfAllianceInvitesChanged);
			notifications.SubscribeNumberOfUserInvitesAndSubmissionsChanged(lifetime, _alliancesManager.NumberOfUserInvitesChanged);
			notifications.SubscribeBoosterStateChanged(lifetime, _boostersManager.ApplyBoosterStateChanged);
			notifications.SubscribeJointAttackStateChanged(lifetime, _jointAttackManager.JointAttackStateChanged);
			notifications.SubscribeAllianceRankChanged(lifetime, _jointAttackManager.AllianceMemberRankChanged);
			notifications.SubscribeReportsCountUpdated(lifetime, _reportsManager.UnreadReportsCountChanged);
			notifications.SubscribeReceivedReinforcementUpdated(lifetime, _reinforcementManager.OnStationedReinforcementsUpdated);
			notifications.SubscribeAllReinforcementsUpdated(lifetime, _reinforcementManager.OnAllReinforcementsUdated);
			notifications.SubscribeBankOffersUpdated(lifetime, _bankOffersManager.BankOffersChanged);
			notifications.SubscribeSocialIdChanged(lifetime, _socialManager.SocialIdChanged);
			notifications.SubscribeFBSocialAccessTokenAvailable(lifetime, _socialManager.OnFBTokenAvailable);


			notifications.SubscribeAllianceHallCaptured(lifetime, _allianceHallManager.OnAllianceHallCaptured );
			notifications.SubscribeAllianceHallConvoyUpdated(lifetime, _allianceHallManager.OnAllianceHallConvoyUpdated);
			notifications.SubscribeAllianceHallTaxChanged(lifetime, _allianceHallManager.OnAllianceHallTaxChanged);
			notifications.SubscribeAllianceHallTaxChangeAvailable(lifetime, _allianceHallManager.OnAHTaxChangeAvailable);
			notifications.SubscribeAllianceHallResourceStorageChanged(lifetime, _allianceHallManager.OnAllianceHallResourcesChanged);
			notifications.SubscribeAllianceHallsStateChanged(lifetime, _allianceHallManager.OnAHStateChanged);
			notifications.SubscribeAllianceHallReinforcementsChanged(lifetime, _allianceHallManager.OnAHReinforcementsChanged);

			notifications.SubscribeCampaignUpdated(lifetime, _campaignManager.OnCampaignActChanged);
			notifications.SubscribeSatelliteUpdated(lifetime, _satelliteManager.OnSatelliteChanged);
			notifications.SubscribeFreeShieldActivationTicksChanged(lifetime, _freeShieldManager.OnFreeShieldStateChanged);
			notifications.SubscribeGachaChestAvailableToClaim(lifetime, _gachaChestManager.OnGachaChastAvailableToClaim);
			notifications.SubscribeGachaChestStateUpdated(lifetime, _gachaChestManager.OnGachaStateUpdated);
			notifications.SubscribeAddMaintenanceNotification(lifetime, _serverMaintenanceManager.ListenStateChanged);
			
			notifications.SubscribeChatStatusChanged(lifetime, _moderationManager.OnSomeUserBannedInChat);
			notifications.SubscribeYouBannedFromChat(lifetime, _moderationManager.OnChatStatusChanged);
			notifications.SubscribePrestigePointsAmountChangedNotification(lifetime, _allianceShopManager.OnPrestigePointsChanged);
			notifications.SubscribeAllianceShopItemsQuantityChangedNotification(lifetime, _allianceShopManager.OnAllianceShopItemsQuantityChanged);
			// Custom prize notifications reuse SetCustomPrize, the same method SetState calls with
			// the snapshot's custom prizes.
			notifications.SubscribeCustomPrizeChestStateChanged(lifetime, _chestManager.SetCustomPrize);
			notifications.SubscribeMigrationToKingdomCompletedNotification(lifetime, _kingdomsMapManager.OnMigrationToKingdomCompletedNotification);
            notifications.SubscribeChatUserRemovedAllMessagesNotification(lifetime, _moderationManager.RemoveUserMessages);
			
			// These two handlers change the stored start user info in place instead of passing the
			// change to a manager. That keeps PlayerName and the stored city name current.
			notifications.SubscribeUserNameChanged(lifetime, userName => { _startUserInfo.UserName = userName.NewName; });
			notifications.SubscribeCityNameChanged(lifetime, cityName => { _startUserInfo.CityName = cityName.NewName; });
			// These lambdas read MapManager.Context.CurrentKingdom again on every notification. So
			// each march change lands in whichever kingdom is current at that moment.
			notifications.SubscribeMarchAppeared(lifetime, march => MapManager.Context.CurrentKingdom.AddMarch(march));
			notifications.SubscribeMarchDisappeared(lifetime, march => MapManager.Context.CurrentKingdom.RemoveMarch(march));
			notifications.SubscribeMarchUpdated(lifetime, march => MapManager.Context.CurrentKingdom.UpdateMarche(march));
			// A cell change is applied only if its kingdom is loaded in the map context. Changes
			// for kingdoms that are not loaded are dropped.
			notifications.SubscribeKingdomCellChanged(lifetime, cell =>
			{
				var c = MapManager.Context;
				if (c.IsLoaded((KingdomId)cell.KingdomId))
				{
					var kMan = c.GetKingdom((KingdomId) cell.KingdomId);
					kMan.UpdateCell((MapPoint) cell.Location, cell.Object, true);
				}
			});

			// The notification carries no data that is used. It only tells the map context to
			// invalidate its kingdom data.
			notifications.SubscribeKingdomMapInvalidated(lifetime, voiddata =>
			{
				var c = MapManager.Context;
				c.InvalidateKingdom();
			});
			notifications.SubscribeIncomingAttackChanged(lifetime, data => MapManager.Context.IncomingAttack.Update(data));
			// Unlike the lambdas above, this method group is evaluated now. It binds to the
			// UserMarches object present at subscription time, and reading it creates the
			// MapManager if it does not exist yet.
			notifications.SubscribeMarchStatusChanged(lifetime, MapManager.Context.UserMarches.Update);

			// The notification manager receives the same notifications source that the handlers
			// above were registered on.
			_notificationManager.Init(notifications);

		}

		/// <summary>
		/// Pushes each part of the full snapshot into its manager. It is called from Load only
		/// after the notification handlers are in place.
		/// </summary>
		private void SetState(UserFullState state)
		{
            _surveyStatus = state.HaveSurvey;
            
			// Replaces the global timer set with the snapshot's timers. Later timer notifications
			// then add, update or remove entries against this base.
			Game.Timers.SetState(state.Timers);
			_boostsBag.SetState(state.Boosts);
			_cityManager.SetState(state.Buildings);
			_alliancesManager.SetState(state.UserInfo.AllianceInfo, state.SentSubmissionRequests);
			_alliancesManager.SetMyHelpList(state.MyRegisteredHelps);
			_alliancesManager.SetNotificationsCount(state.AllianceNumberTips);
			_alliancesManager.SetSubmitionsCount(state.SubmissionNumberTips);
			_allianceShopManager.SetState(state.AlliancePrestigePoints);
			// The joint attack manager is seeded with the same AllianceNumberTips value that the
			// alliances manager receives as its notification count.
			_jointAttackManager.SetState(state.AllianceNumberTips);
			_userArmy.SetState(state.UserArmy);
			_researchLab.SetState(state.Researches);
			_hero.SetState(state.Hero);
			_freeShieldManager.SetLastFreeShieldActivation(state.LastFreeShieldActivation);
			
			// The map context is initialized with the player's kingdom and city location before
			// the snapshot's marches are fed to UserMarches.
			MapManager.Context.Initialize((KingdomId) state.MyKingdom, state.CityLocation);
			MapManager.Context.UserMarches.Update(state.Marches);

			// Only the item list is set here. Load calls _inventory.Init afterwards, once the
			// whole snapshot has been applied.
			_inventory.SetState(state.Inventory.Items);
            _equipment.SetState(state.EquipmentInventory.EquipmentItem);
			_gachaChestManager.SetLastFreeGachaActivationTicks(state.LastFreeGachaActivationTicks);
			_gachaChestManager.SetCurrentGachaSpin(state.CurrentGachaSpinNumber);
			_gachaChestManager.SetUnclaimedGachaLoot(state.CurrentUnclaimedGachaLoot);
			_moderationManager.SetChatStatusState(state.ChatStatus);
			_heroSkills.UpdateFromSnapshot(state.Talents);
			_chestManager.SetScoutChestState(state.LokiChestState);
			_chestManager.SetMaintenanceState(state.MaintenancePrizeUtcEnd);
			_chestManager.SetCustomPrize(state.CustomPrizes);
			_vipStatusManager.SetState(state.VipStatus);
			_reportsManager.SetState(state.ReportStats);
			_gemFuseQueue.SetState(state.GemFuseQueue);
			_craftQueue.SetState(state.CraftQueue);
			_boostersManager.SetState(state.ActiveBoosters);
			_questsManager.SetQuestsState(state.CurrentSuggestedQuest, state.NumberOfCompletedQuests);
			// Must run before the check below, which reads the tutorial progress this call sets.
			Game.TutorialManager.SetState(state.TutorialProgress);
            _serverMaintenanceManager.SetState(state.MaintenanceNotification);
            _kingdomsMapManager.SetLastMigrationUTCTicks(state.LastMovedToDifferentKingdomUTCTicks);

            // Push notifications are initialized only when tutorial progress is above zero. A
            // player at progress 0 skips this, and nothing else in Load initializes them.
            if (Game.TutorialManager.TutorialProgress.Progress > 0)
			{
				 PushNotificationsManager.GetInstance.Init ();        
			}

			// These managers, plus the map context's incoming-attack and alliance-hall objects,
			// are queued in this order on the schedule initializer. Queuing the map objects relies
			// on MapManager having been created by now.
			_scheduleInitializer.AddToInitializeQueue(_campaignManager);
			_scheduleInitializer.AddToInitializeQueue(_cityButtonsManager);
			_scheduleInitializer.AddToInitializeQueue(_dailyQuests);
			_scheduleInitializer.AddToInitializeQueue(_chestManager);
			_scheduleInitializer.AddToInitializeQueue(_moderationManager);
			_scheduleInitializer.AddToInitializeQueue(_chatManager);
			_scheduleInitializer.AddToInitializeQueue(_mailContactsManager);
			_scheduleInitializer.AddToInitializeQueue(_questsManager);
			_scheduleInitializer.AddToInitializeQueue(_socialManager);
			_scheduleInitializer.AddToInitializeQueue(_eventsCalendarManager);
			_scheduleInitializer.AddToInitializeQueue(_reinforcementManager);
			_scheduleInitializer.AddToInitializeQueue(MapManager.Context.IncomingAttack);
			_scheduleInitializer.AddToInitializeQueue(MapManager.Context.UserAllianceHall);
			_scheduleInitializer.AddToInitializeQueue(_allianceHallManager);
			_scheduleInitializer.AddToInitializeQueue(_satelliteManager);
            _scheduleInitializer.AddToInitializeQueue(_counselorManager);
            _scheduleInitializer.AddToInitializeQueue(_serverMaintenanceManager);
			
			// The snapshot's offers go through the same BankOffersChanged method that the
			// bank-offers notification uses, so the first state and later updates take one path.
			_bankOffersManager.BankOffersChanged(state.Offers);
		}
	}
}
