/*
 * Routes incoming notifications, each named by a string and carrying untyped data, to strongly
 * typed subscriber callbacks. A per-instance dictionary, filled in the constructor, maps every
 * notification name to the type its payload is deserialized into. Each Subscribe method registers
 * a callback under one of those names. It wraps the callback in a lambda that casts the received
 * object back to the type the table holds for that name. Process is the inbound path: it looks up
 * the name, deserializes the data into the mapped type, and hands the name and typed object to
 * Call.
 */
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Client.Api;
using System.Collections.Generic;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using System;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Abstract, so it is only used through a subclass. The class itself provides the name-to-type
	/// table, the typed subscription helpers and the Process entry point. For every name in the
	/// table there is exactly one Subscribe method, and that method passes the same string and
	/// casts to the same type.
	/// </summary>
	public abstract class NotifyServiceNotificationProcessor : ListenerBase, INotifyServiceListener
	{
        /// <summary>
        /// Keys are notification names exactly as Process receives them. The default string
        /// comparer is ordinal and case-sensitive, so "buildingchanged" would not match
        /// "BuildingChanged". Values are the types handed to Deserialize. This initializer runs
        /// before the constructor body, so the dictionary already exists when CreateMethodTable
        /// writes into it.
        /// </summary>
        private Dictionary<string, Type> _methods = new Dictionary<string, Type>();
        /// <summary>
        /// Every instance builds its own table once, at construction. The table is never changed
        /// afterwards, so the set of names Process accepts is fixed for the instance's life.
        /// </summary>
        public NotifyServiceNotificationProcessor()
        {
            CreateMethodTable();
        }

        /// <summary>
        /// Entries are written with the indexer rather than Add, so a repeated key would silently
        /// replace the earlier type instead of throwing. Every key below appears once. Several
        /// different keys share one payload type, and the name alone tells those notifications
        /// apart.
        /// </summary>
        private void CreateMethodTable()
        {
            // Worked example: Process("BuildingChanged", raw) finds BuildingChangedNotification
            // here and deserializes raw into it. SubscribeBuildingChanged's lambda later casts the
            // delivered object to that same type.
            _methods["BuildingChanged"] = typeof(BuildingChangedNotification);
            _methods["InventoryChanged"] = typeof(InventoryItems);
            _methods["EquipmentInventoryChanged"] = typeof(EquipmentInventoryDelta);
            _methods["BoostChanged"] = typeof(ExtendedBoostList);
            _methods["InventoryDelta"] = typeof(InventoryDeltaNotification);
            _methods["CustomPrizeChestStateChanged"] = typeof(CustomPrizeChestStateChangedNotification);
            _methods["UserNameChanged"] = typeof(UserNameChangedNotification);
            _methods["CityNameChanged"] = typeof(CityNameChangedNotification);
            _methods["MarchStatusChanged"] = typeof(MarchInfo);
            // TimerAdded and TimerUpdated both carry a full TimerInfo. TimerFinished below carries
            // only a TimerId, so its handlers get the identifier and not the timer's data.
            _methods["TimerAdded"] = typeof(TimerInfo);
            _methods["TimerUpdated"] = typeof(TimerInfo);
            _methods["TimerFinished"] = typeof(TimerId);
            _methods["CityArmyChanged"] = typeof(CityArmyChangedNotification);
            _methods["ResearchChanged"] = typeof(ResearchChangedNotification);
            _methods["HeroChanged"] = typeof(HeroInfo);
            _methods["HeroLevelChanged"] = typeof(HeroLevelInfo);
            _methods["HeroTalentMastered"] = typeof(HeroTalentWithLevel);
            _methods["DailyQuestStatusChanged"] = typeof(DailyQuestInfo);
            _methods["DailyQuestsRefreshed"] = typeof(DailyQuestContainer);
            _methods["SuggestedQuestCompleted"] = typeof(SuggestedQuestCompletedNotification);
            _methods["SuggestedQuestCountChanged"] = typeof(SuggestedQuestCountChangedNotification);
            // The key and the type are spelled differently. The SubscribeKingdomEventBoostChanged
            // method uses this same key and this same type name, so the two must be kept in step
            // if either is renamed.
            _methods["KingdomEventBoostChanged"] = typeof(KimgdomEventBoostList);
            _methods["MyLadderPointsChanged"] = typeof(MyLadderPointsChangedNotification);
            _methods["CalendarStateUpdated"] = typeof(CalendarStateUpdatedNotification);
            _methods["GemFuseQueueChanged"] = typeof(GemFuseQueueChangeNotification);
            _methods["CraftQueueChanged"] = typeof(CraftQueueChangeNotification);
            _methods["LokiChestChanged"] = typeof(LokiChestState);
            _methods["DailyChestChanged"] = typeof(DailyChestState);
            // Names mapped to Void are signals with no meaningful payload. DailyBonusReady,
            // KingdomMapInvalidated, AllReinforcementsUpdated and NewsReceived are the four such
            // entries. Their data is still run through Deserialize with Void as the target type,
            // and subscribers receive that Void value.
            _methods["DailyBonusReady"] = typeof(Void);
            _methods["VipChanged"] = typeof(VipStatus);
            _methods["ReportAcquired"] = typeof(ReportAcquiredNotification);
            _methods["ReportsCountUpdated"] = typeof(ReportStats);
            _methods["KingdomCellChanged"] = typeof(KingomCellWithLocation);
            _methods["KingdomMapInvalidated"] = typeof(Void);
            // MarchAppeared and MarchUpdated both deliver MarchVisualData. MarchDisappeared
            // delivers only a MarchId, so a handler removing a march has just the identifier to go
            // on.
            _methods["MarchAppeared"] = typeof(MarchVisualData);
            _methods["MarchDisappeared"] = typeof(MarchId);
            _methods["MarchUpdated"] = typeof(MarchVisualData);
            _methods["ReceivedReinforcementUpdated"] = typeof(ReinforcementNotification);
            _methods["AllReinforcementsUpdated"] = typeof(Void);
            _methods["AllianceRankChanged"] = typeof(AllianceMemberStatusNotification);
            _methods["MyAllianceInfoUpdated"] = typeof(MyAllianceInfoUpdatedNotification);
            // Kingdom and alliance chat share ChatMessageEntry. The notification name, not the
            // payload type, is what tells the two channels apart.
            _methods["KingdomChatMessageReceived"] = typeof(ChatMessageEntry);
            _methods["AllianceChatMessageReceived"] = typeof(ChatMessageEntry);
            _methods["PrivateMailReceived"] = typeof(PrivateMailNotification);
            _methods["BoosterStateChanged"] = typeof(ActiveBoosterCardData);
            _methods["NewsReceived"] = typeof(Void);
            _methods["SubmissionRequestSent"] = typeof(AllianceId);
            _methods["NumberOfAvailableHelpsChanged"] = typeof(NumberOfAllianceHelpChangedNotification);
            _methods["MyAllianceHelpChanged"] = typeof(MyAllianceHelpEntry);
            _methods["HelpReceived"] = typeof(HelpReceivedNotification);
            _methods["AllianceWallChanged"] = typeof(AllianceMessageWallChangedNotification);
            _methods["IncomingAttackChanged"] = typeof(IncomingAttackNotification);
            _methods["JointAttackStateChanged"] = typeof(JointAttackStateChangedNotification);
            _methods["NumberOfAllianceInvitesAndSubmissionsChanged"] = typeof(AmountOfAllianceInvitesChangedNotification);
            _methods["NumberOfUserInvitesAndSubmissionsChanged"] = typeof(UserSubmissionNumberTips);
            _methods["BankOffersUpdated"] = typeof(BankOffers);
            _methods["NotifyServerMaintenance"] = typeof(ServerMaintenanceInfo);
            _methods["SocialIdChanged"] = typeof(SocialIdList);
            _methods["FBSocialAccessTokenAvailable"] = typeof(FBAccessTokenAvailable);
            // This key ends in "Notification", unlike most names here. Lookups in Process are
            // exact string matches, so the incoming name must include the suffix or the
            // notification is dropped without error.
            _methods["PrestigePointsAmountChangedNotification"] = typeof(PrestigePoints);
            _methods["AllianceShopItemsQuantityChangedNotification"] = typeof(AllianceShopItem);
            _methods["AllianceHallConvoyUpdated"] = typeof(AllianceHallConvoyUpdatedNotification);
            _methods["AllianceHallCaptured"] = typeof(AllianceHallCapturedNotification);
            _methods["AllianceHallTaxChanged"] = typeof(AllianceHallTaxChangedNotification);
            _methods["AllianceHallResourceStorageChanged"] = typeof(AllianceHallResourcesChangedNotification);
            _methods["AllianceHallsStateChanged"] = typeof(AllianceHallsStateChangedNotification);
            _methods["AllianceHallTaxChangeAvailable"] = typeof(AllianceHallTaxChangeAvailableNotification);
            _methods["AllianceHallReinforcementsChanged"] = typeof(AllianceHallReinforcementsChangedNotification);
            _methods["CampaignUpdated"] = typeof(CampaignUpdatedNotification);
            _methods["SatelliteUpdated"] = typeof(RpcSatelliteData);
            _methods["FreeShieldActivationTicksChanged"] = typeof(FreeShieldActivationTicksChangedNotification);
            _methods["GachaChestStateUpdated"] = typeof(GachaChestDataUpdatedNotification);
            _methods["GachaChestAvailableToClaim"] = typeof(GachaChestAvailableLootState);
            // ChatStatusChanged and ChatUserRemovedAllMessagesNotification both map to
            // ChatStatusChangedInfo. A handler cannot tell which event fired from the payload type
            // alone.
            _methods["ChatStatusChanged"] = typeof(ChatStatusChangedInfo);
            _methods["ChatUserRemovedAllMessagesNotification"] = typeof(ChatStatusChangedInfo);
            _methods["YouBannedFromChat"] = typeof(ChatStatus);
            _methods["AddMaintenanceNotification"] = typeof(MaintenanceNotification);
            // Last entry. A new notification needs a key here and a matching Subscribe method
            // using the identical string and type. Without the table entry, Process ignores that
            // name entirely.
            _methods["MigrationToKingdomCompletedNotification"] = typeof(MigrateToKingdomResult);
        }

        /// <summary>
        /// Pattern shared by all the Subscribe methods: the lifetime is passed through unchanged,
        /// and the typed callback is adapted to an object-taking lambda. The explicit cast inside
        /// the lambda is the only place the payload type is checked. If an object of another type
        /// were delivered under this name, an InvalidCastException would be raised when the lambda
        /// runs, not at subscription time.
        /// </summary>
        public void SubscribeBuildingChanged(Lifetime lifetime, Action<BuildingChangedNotification> notificationCallback)
        {
            // The lambda captures notificationCallback and performs the cast once per delivered
            // notification. The string "BuildingChanged" must equal the key in CreateMethodTable
            // for Process and subscribers to meet.
            Subscribe("BuildingChanged", lifetime, obj => notificationCallback((BuildingChangedNotification)obj));
        }

        public void SubscribeInventoryChanged(Lifetime lifetime, Action<InventoryItems> notificationCallback)
        {
            Subscribe("InventoryChanged", lifetime, obj => notificationCallback((InventoryItems)obj));
        }

        public void SubscribeEquipmentInventoryChanged(Lifetime lifetime, Action<EquipmentInventoryDelta> notificationCallback)
        {
            Subscribe("EquipmentInventoryChanged", lifetime, obj => notificationCallback((EquipmentInventoryDelta)obj));
        }

        public void SubscribeBoostChanged(Lifetime lifetime, Action<ExtendedBoostList> notificationCallback)
        {
            Subscribe("BoostChanged", lifetime, obj => notificationCallback((ExtendedBoostList)obj));
        }

        public void SubscribeInventoryDelta(Lifetime lifetime, Action<InventoryDeltaNotification> notificationCallback)
        {
            Subscribe("InventoryDelta", lifetime, obj => notificationCallback((InventoryDeltaNotification)obj));
        }

        public void SubscribeCustomPrizeChestStateChanged(Lifetime lifetime, Action<CustomPrizeChestStateChangedNotification> notificationCallback)
        {
            Subscribe("CustomPrizeChestStateChanged", lifetime, obj => notificationCallback((CustomPrizeChestStateChangedNotification)obj));
        }

        public void SubscribeUserNameChanged(Lifetime lifetime, Action<UserNameChangedNotification> notificationCallback)
        {
            Subscribe("UserNameChanged", lifetime, obj => notificationCallback((UserNameChangedNotification)obj));
        }

        public void SubscribeCityNameChanged(Lifetime lifetime, Action<CityNameChangedNotification> notificationCallback)
        {
            Subscribe("CityNameChanged", lifetime, obj => notificationCallback((CityNameChangedNotification)obj));
        }

        public void SubscribeMarchStatusChanged(Lifetime lifetime, Action<MarchInfo> notificationCallback)
        {
            Subscribe("MarchStatusChanged", lifetime, obj => notificationCallback((MarchInfo)obj));
        }

        /// <summary>
        /// TimerAdded and TimerUpdated are separate names with the same type. A handler interested
        /// in both kinds of change must subscribe twice.
        /// </summary>
        public void SubscribeTimerAdded(Lifetime lifetime, Action<TimerInfo> notificationCallback)
        {
            Subscribe("TimerAdded", lifetime, obj => notificationCallback((TimerInfo)obj));
        }

        public void SubscribeTimerUpdated(Lifetime lifetime, Action<TimerInfo> notificationCallback)
        {
            Subscribe("TimerUpdated", lifetime, obj => notificationCallback((TimerInfo)obj));
        }

        /// <summary>
        /// Casts to TimerId, matching the table, not to TimerInfo as the other two timer
        /// subscriptions do.
        /// </summary>
        public void SubscribeTimerFinished(Lifetime lifetime, Action<TimerId> notificationCallback)
        {
            Subscribe("TimerFinished", lifetime, obj => notificationCallback((TimerId)obj));
        }

        public void SubscribeCityArmyChanged(Lifetime lifetime, Action<CityArmyChangedNotification> notificationCallback)
        {
            Subscribe("CityArmyChanged", lifetime, obj => notificationCallback((CityArmyChangedNotification)obj));
        }

        public void SubscribeResearchChanged(Lifetime lifetime, Action<ResearchChangedNotification> notificationCallback)
        {
            Subscribe("ResearchChanged", lifetime, obj => notificationCallback((ResearchChangedNotification)obj));
        }

        public void SubscribeHeroChanged(Lifetime lifetime, Action<HeroInfo> notificationCallback)
        {
            Subscribe("HeroChanged", lifetime, obj => notificationCallback((HeroInfo)obj));
        }

        public void SubscribeHeroLevelChanged(Lifetime lifetime, Action<HeroLevelInfo> notificationCallback)
        {
            Subscribe("HeroLevelChanged", lifetime, obj => notificationCallback((HeroLevelInfo)obj));
        }

        public void SubscribeHeroTalentMastered(Lifetime lifetime, Action<HeroTalentWithLevel> notificationCallback)
        {
            Subscribe("HeroTalentMastered", lifetime, obj => notificationCallback((HeroTalentWithLevel)obj));
        }

        public void SubscribeDailyQuestStatusChanged(Lifetime lifetime, Action<DailyQuestInfo> notificationCallback)
        {
            Subscribe("DailyQuestStatusChanged", lifetime, obj => notificationCallback((DailyQuestInfo)obj));
        }

        public void SubscribeDailyQuestsRefreshed(Lifetime lifetime, Action<DailyQuestContainer> notificationCallback)
        {
            Subscribe("DailyQuestsRefreshed", lifetime, obj => notificationCallback((DailyQuestContainer)obj));
        }

        public void SubscribeSuggestedQuestCompleted(Lifetime lifetime, Action<SuggestedQuestCompletedNotification> notificationCallback)
        {
            Subscribe("SuggestedQuestCompleted", lifetime, obj => notificationCallback((SuggestedQuestCompletedNotification)obj));
        }

        public void SubscribeSuggestedQuestCountChanged(Lifetime lifetime, Action<SuggestedQuestCountChangedNotification> notificationCallback)
        {
            Subscribe("SuggestedQuestCountChanged", lifetime, obj => notificationCallback((SuggestedQuestCountChangedNotification)obj));
        }

        /// <summary>
        /// Casts to KimgdomEventBoostList, the exact type the table maps KingdomEventBoostChanged
        /// to. Changing one without the other would make the cast fail at delivery.
        /// </summary>
        public void SubscribeKingdomEventBoostChanged(Lifetime lifetime, Action<KimgdomEventBoostList> notificationCallback)
        {
            Subscribe("KingdomEventBoostChanged", lifetime, obj => notificationCallback((KimgdomEventBoostList)obj));
        }

        public void SubscribeMyLadderPointsChanged(Lifetime lifetime, Action<MyLadderPointsChangedNotification> notificationCallback)
        {
            Subscribe("MyLadderPointsChanged", lifetime, obj => notificationCallback((MyLadderPointsChangedNotification)obj));
        }

        public void SubscribeCalendarStateUpdated(Lifetime lifetime, Action<CalendarStateUpdatedNotification> notificationCallback)
        {
            Subscribe("CalendarStateUpdated", lifetime, obj => notificationCallback((CalendarStateUpdatedNotification)obj));
        }

        public void SubscribeGemFuseQueueChanged(Lifetime lifetime, Action<GemFuseQueueChangeNotification> notificationCallback)
        {
            Subscribe("GemFuseQueueChanged", lifetime, obj => notificationCallback((GemFuseQueueChangeNotification)obj));
        }

        public void SubscribeCraftQueueChanged(Lifetime lifetime, Action<CraftQueueChangeNotification> notificationCallback)
        {
            Subscribe("CraftQueueChanged", lifetime, obj => notificationCallback((CraftQueueChangeNotification)obj));
        }

        public void SubscribeLokiChestChanged(Lifetime lifetime, Action<LokiChestState> notificationCallback)
        {
            Subscribe("LokiChestChanged", lifetime, obj => notificationCallback((LokiChestState)obj));
        }

        public void SubscribeDailyChestChanged(Lifetime lifetime, Action<DailyChestState> notificationCallback)
        {
            Subscribe("DailyChestChanged", lifetime, obj => notificationCallback((DailyChestState)obj));
        }

        /// <summary>
        /// The callback's argument is the deserialized Void value. It serves only as a trigger, and
        /// nothing in this class reads it.
        /// </summary>
        public void SubscribeDailyBonusReady(Lifetime lifetime, Action<Void> notificationCallback)
        {
            Subscribe("DailyBonusReady", lifetime, obj => notificationCallback((Void)obj));
        }

        public void SubscribeVipChanged(Lifetime lifetime, Action<VipStatus> notificationCallback)
        {
            Subscribe("VipChanged", lifetime, obj => notificationCallback((VipStatus)obj));
        }

        public void SubscribeReportAcquired(Lifetime lifetime, Action<ReportAcquiredNotification> notificationCallback)
        {
            Subscribe("ReportAcquired", lifetime, obj => notificationCallback((ReportAcquiredNotification)obj));
        }

        public void SubscribeReportsCountUpdated(Lifetime lifetime, Action<ReportStats> notificationCallback)
        {
            Subscribe("ReportsCountUpdated", lifetime, obj => notificationCallback((ReportStats)obj));
        }

        public void SubscribeKingdomCellChanged(Lifetime lifetime, Action<KingomCellWithLocation> notificationCallback)
        {
            Subscribe("KingdomCellChanged", lifetime, obj => notificationCallback((KingomCellWithLocation)obj));
        }

        /// <summary>
        /// Another Void signal. The callback runs whenever a KingdomMapInvalidated notification
        /// passes through Process, with no map data attached.
        /// </summary>
        public void SubscribeKingdomMapInvalidated(Lifetime lifetime, Action<Void> notificationCallback)
        {
            Subscribe("KingdomMapInvalidated", lifetime, obj => notificationCallback((Void)obj));
        }

        public void SubscribeMarchAppeared(Lifetime lifetime, Action<MarchVisualData> notificationCallback)
        {
            Subscribe("MarchAppeared", lifetime, obj => notificationCallback((MarchVisualData)obj));
        }

        public void SubscribeMarchDisappeared(Lifetime lifetime, Action<MarchId> notificationCallback)
        {
            // Receives a MarchId only, matching the table entry for MarchDisappeared, while appear
            // and update subscriptions get MarchVisualData.
            Subscribe("MarchDisappeared", lifetime, obj => notificationCallback((MarchId)obj));
        }

        public void SubscribeMarchUpdated(Lifetime lifetime, Action<MarchVisualData> notificationCallback)
        {
            Subscribe("MarchUpdated", lifetime, obj => notificationCallback((MarchVisualData)obj));
        }

        public void SubscribeReceivedReinforcementUpdated(Lifetime lifetime, Action<ReinforcementNotification> notificationCallback)
        {
            Subscribe("ReceivedReinforcementUpdated", lifetime, obj => notificationCallback((ReinforcementNotification)obj));
        }

        public void SubscribeAllReinforcementsUpdated(Lifetime lifetime, Action<Void> notificationCallback)
        {
            Subscribe("AllReinforcementsUpdated", lifetime, obj => notificationCallback((Void)obj));
        }

        public void SubscribeAllianceRankChanged(Lifetime lifetime, Action<AllianceMemberStatusNotification> notificationCallback)
        {
            Subscribe("AllianceRankChanged", lifetime, obj => notificationCallback((AllianceMemberStatusNotification)obj));
        }

        public void SubscribeMyAllianceInfoUpdated(Lifetime lifetime, Action<MyAllianceInfoUpdatedNotification> notificationCallback)
        {
            Subscribe("MyAllianceInfoUpdated", lifetime, obj => notificationCallback((MyAllianceInfoUpdatedNotification)obj));
        }

        public void SubscribeKingdomChatMessageReceived(Lifetime lifetime, Action<ChatMessageEntry> notificationCallback)
        {
            Subscribe("KingdomChatMessageReceived", lifetime, obj => notificationCallback((ChatMessageEntry)obj));
        }

        /// <summary>
        /// Same payload type as SubscribeKingdomChatMessageReceived. Subscribing here registers
        /// only under the alliance name, so kingdom messages do not reach this callback.
        /// </summary>
        public void SubscribeAllianceChatMessageReceived(Lifetime lifetime, Action<ChatMessageEntry> notificationCallback)
        {
            Subscribe("AllianceChatMessageReceived", lifetime, obj => notificationCallback((ChatMessageEntry)obj));
        }

        public void SubscribePrivateMailReceived(Lifetime lifetime, Action<PrivateMailNotification> notificationCallback)
        {
            Subscribe("PrivateMailReceived", lifetime, obj => notificationCallback((PrivateMailNotification)obj));
        }

        public void SubscribeBoosterStateChanged(Lifetime lifetime, Action<ActiveBoosterCardData> notificationCallback)
        {
            Subscribe("BoosterStateChanged", lifetime, obj => notificationCallback((ActiveBoosterCardData)obj));
        }

        public void SubscribeNewsReceived(Lifetime lifetime, Action<Void> notificationCallback)
        {
            Subscribe("NewsReceived", lifetime, obj => notificationCallback((Void)obj));
        }

        public void SubscribeSubmissionRequestSent(Lifetime lifetime, Action<AllianceId> notificationCallback)
        {
            Subscribe("SubmissionRequestSent", lifetime, obj => notificationCallback((AllianceId)obj));
        }

        public void SubscribeNumberOfAvailableHelpsChanged(Lifetime lifetime, Action<NumberOfAllianceHelpChangedNotification> notificationCallback)
        {
            Subscribe("NumberOfAvailableHelpsChanged", lifetime, obj => notificationCallback((NumberOfAllianceHelpChangedNotification)obj));
        }

        public void SubscribeMyAllianceHelpChanged(Lifetime lifetime, Action<MyAllianceHelpEntry> notificationCallback)
        {
            Subscribe("MyAllianceHelpChanged", lifetime, obj => notificationCallback((MyAllianceHelpEntry)obj));
        }

        public void SubscribeHelpReceived(Lifetime lifetime, Action<HelpReceivedNotification> notificationCallback)
        {
            Subscribe("HelpReceived", lifetime, obj => notificationCallback((HelpReceivedNotification)obj));
        }

        public void SubscribeAllianceWallChanged(Lifetime lifetime, Action<AllianceMessageWallChangedNotification> notificationCallback)
        {
            Subscribe("AllianceWallChanged", lifetime, obj => notificationCallback((AllianceMessageWallChangedNotification)obj));
        }

        public void SubscribeIncomingAttackChanged(Lifetime lifetime, Action<IncomingAttackNotification> notificationCallback)
        {
            Subscribe("IncomingAttackChanged", lifetime, obj => notificationCallback((IncomingAttackNotification)obj));
        }

        public void SubscribeJointAttackStateChanged(Lifetime lifetime, Action<JointAttackStateChangedNotification> notificationCallback)
        {
            Subscribe("JointAttackStateChanged", lifetime, obj => notificationCallback((JointAttackStateChangedNotification)obj));
        }

        public void SubscribeNumberOfAllianceInvitesAndSubmissionsChanged(Lifetime lifetime, Action<AmountOfAllianceInvitesChangedNotification> notificationCallback)
        {
            Subscribe("NumberOfAllianceInvitesAndSubmissionsChanged", lifetime, obj => notificationCallback((AmountOfAllianceInvitesChangedNotification)obj));
        }

        public void SubscribeNumberOfUserInvitesAndSubmissionsChanged(Lifetime lifetime, Action<UserSubmissionNumberTips> notificationCallback)
        {
            Subscribe("NumberOfUserInvitesAndSubmissionsChanged", lifetime, obj => notificationCallback((UserSubmissionNumberTips)obj));
        }

        public void SubscribeBankOffersUpdated(Lifetime lifetime, Action<BankOffers> notificationCallback)
        {
            Subscribe("BankOffersUpdated", lifetime, obj => notificationCallback((BankOffers)obj));
        }

        public void SubscribeNotifyServerMaintenance(Lifetime lifetime, Action<ServerMaintenanceInfo> notificationCallback)
        {
            Subscribe("NotifyServerMaintenance", lifetime, obj => notificationCallback((ServerMaintenanceInfo)obj));
        }

        public void SubscribeSocialIdChanged(Lifetime lifetime, Action<SocialIdList> notificationCallback)
        {
            Subscribe("SocialIdChanged", lifetime, obj => notificationCallback((SocialIdList)obj));
        }

        public void SubscribeFBSocialAccessTokenAvailable(Lifetime lifetime, Action<FBAccessTokenAvailable> notificationCallback)
        {
            Subscribe("FBSocialAccessTokenAvailable", lifetime, obj => notificationCallback((FBAccessTokenAvailable)obj));
        }

        public void SubscribePrestigePointsAmountChangedNotification(Lifetime lifetime, Action<PrestigePoints> notificationCallback)
        {
            // The method name and the key both keep the "Notification" suffix, so the string
            // passed here matches the table key exactly.
            Subscribe("PrestigePointsAmountChangedNotification", lifetime, obj => notificationCallback((PrestigePoints)obj));
        }

        public void SubscribeAllianceShopItemsQuantityChangedNotification(Lifetime lifetime, Action<AllianceShopItem> notificationCallback)
        {
            Subscribe("AllianceShopItemsQuantityChangedNotification", lifetime, obj => notificationCallback((AllianceShopItem)obj));
        }

        public void SubscribeAllianceHallConvoyUpdated(Lifetime lifetime, Action<AllianceHallConvoyUpdatedNotification> notificationCallback)
        {
            Subscribe("AllianceHallConvoyUpdated", lifetime, obj => notificationCallback((AllianceHallConvoyUpdatedNotification)obj));
        }

        public void SubscribeAllianceHallCaptured(Lifetime lifetime, Action<AllianceHallCapturedNotification> notificationCallback)
        {
            Subscribe("AllianceHallCaptured", lifetime, obj => notificationCallback((AllianceHallCapturedNotification)obj));
        }

        public void SubscribeAllianceHallTaxChanged(Lifetime lifetime, Action<AllianceHallTaxChangedNotification> notificationCallback)
        {
            Subscribe("AllianceHallTaxChanged", lifetime, obj => notificationCallback((AllianceHallTaxChangedNotification)obj));
        }

        public void SubscribeAllianceHallResourceStorageChanged(Lifetime lifetime, Action<AllianceHallResourcesChangedNotification> notificationCallback)
        {
            Subscribe("AllianceHallResourceStorageChanged", lifetime, obj => notificationCallback((AllianceHallResourcesChangedNotification)obj));
        }

        public void SubscribeAllianceHallsStateChanged(Lifetime lifetime, Action<AllianceHallsStateChangedNotification> notificationCallback)
        {
            Subscribe("AllianceHallsStateChanged", lifetime, obj => notificationCallback((AllianceHallsStateChangedNotification)obj));
        }

        public void SubscribeAllianceHallTaxChangeAvailable(Lifetime lifetime, Action<AllianceHallTaxChangeAvailableNotification> notificationCallback)
        {
            Subscribe("AllianceHallTaxChangeAvailable", lifetime, obj => notificationCallback((AllianceHallTaxChangeAvailableNotification)obj));
        }

        public void SubscribeAllianceHallReinforcementsChanged(Lifetime lifetime, Action<AllianceHallReinforcementsChangedNotification> notificationCallback)
        {
            Subscribe("AllianceHallReinforcementsChanged", lifetime, obj => notificationCallback((AllianceHallReinforcementsChangedNotification)obj));
        }

        public void SubscribeCampaignUpdated(Lifetime lifetime, Action<CampaignUpdatedNotification> notificationCallback)
        {
            Subscribe("CampaignUpdated", lifetime, obj => notificationCallback((CampaignUpdatedNotification)obj));
        }

        public void SubscribeSatelliteUpdated(Lifetime lifetime, Action<RpcSatelliteData> notificationCallback)
        {
            Subscribe("SatelliteUpdated", lifetime, obj => notificationCallback((RpcSatelliteData)obj));
        }

        public void SubscribeFreeShieldActivationTicksChanged(Lifetime lifetime, Action<FreeShieldActivationTicksChangedNotification> notificationCallback)
        {
            Subscribe("FreeShieldActivationTicksChanged", lifetime, obj => notificationCallback((FreeShieldActivationTicksChangedNotification)obj));
        }

        public void SubscribeGachaChestStateUpdated(Lifetime lifetime, Action<GachaChestDataUpdatedNotification> notificationCallback)
        {
            Subscribe("GachaChestStateUpdated", lifetime, obj => notificationCallback((GachaChestDataUpdatedNotification)obj));
        }

        public void SubscribeGachaChestAvailableToClaim(Lifetime lifetime, Action<GachaChestAvailableLootState> notificationCallback)
        {
            Subscribe("GachaChestAvailableToClaim", lifetime, obj => notificationCallback((GachaChestAvailableLootState)obj));
        }

        public void SubscribeChatStatusChanged(Lifetime lifetime, Action<ChatStatusChangedInfo> notificationCallback)
        {
            Subscribe("ChatStatusChanged", lifetime, obj => notificationCallback((ChatStatusChangedInfo)obj));
        }

        public void SubscribeChatUserRemovedAllMessagesNotification(Lifetime lifetime, Action<ChatStatusChangedInfo> notificationCallback)
        {
            // Uses ChatStatusChangedInfo like SubscribeChatStatusChanged, but registers under its
            // own name. Only notifications arriving with this exact name reach the callback.
            Subscribe("ChatUserRemovedAllMessagesNotification", lifetime, obj => notificationCallback((ChatStatusChangedInfo)obj));
        }

        public void SubscribeYouBannedFromChat(Lifetime lifetime, Action<ChatStatus> notificationCallback)
        {
            // Casts to ChatStatus, which differs from the ChatStatusChangedInfo used by the two
            // preceding chat subscriptions, as the table requires for YouBannedFromChat.
            Subscribe("YouBannedFromChat", lifetime, obj => notificationCallback((ChatStatus)obj));
        }

        public void SubscribeAddMaintenanceNotification(Lifetime lifetime, Action<MaintenanceNotification> notificationCallback)
        {
            Subscribe("AddMaintenanceNotification", lifetime, obj => notificationCallback((MaintenanceNotification)obj));
        }

        public void SubscribeMigrationToKingdomCompletedNotification(Lifetime lifetime, Action<MigrateToKingdomResult> notificationCallback)
        {
            // Last subscription. Its string and cast type mirror the final table entry,
            // MigrationToKingdomCompletedNotification to MigrateToKingdomResult.
            Subscribe("MigrationToKingdomCompletedNotification", lifetime, obj => notificationCallback((MigrateToKingdomResult)obj));
        }



        /// <summary>
        /// Inbound entry point. It accepts a notification name and its raw data. A known name leads
        /// to exactly one Deserialize followed by one Call. An unknown name causes neither and
        /// returns without error.
        /// </summary>
        public void Process(string methodName, object data)
        {
            Type type;
            // A name absent from the table, including one differing only in letter case, skips
            // both steps silently. A null methodName makes Dictionary.TryGetValue throw
            // ArgumentNullException before anything else happens.
            if(_methods.TryGetValue(methodName, out type))
            {
                // The target type comes solely from the table, so the raw data is interpreted
                // according to the name it arrived with. Example: name "TimerFinished" yields
                // TimerId as the target type.
                var typedData = Deserialize(type, data);
                // Passes the same name string that the matching Subscribe method registered with,
                // together with the object just produced. That object's type is the one the
                // subscriber's cast expects for this name.
                Call(methodName, typedData);
            }
        }
    }
}
