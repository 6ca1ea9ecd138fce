/*
 * Defines a contract for subscribing to game notifications. Each method pairs a Lifetime with a
 * System.Action callback that receives one notification type, so a consumer registers once for
 * each kind of event it needs. Implementations decide how notifications are dispatched and how the
 * Lifetime bounds a registration. The interface fixes only the method shape and the payload type
 * of each event. Several events share a payload type or carry only a Void, so it is the
 * subscription chosen, not the argument, that tells a callback which event fired.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Every member has the same shape: a Subscribe prefix, a Lifetime first, a single-argument
	/// Action second and a void return. Adding an event means adding one more method of this shape,
	/// and each implementing class must then supply it, because none of these members has a default
	/// body.
	/// </summary>
	public interface INotifyServiceListener
	{
		/// <summary>
		/// Callbacks are System.Action&lt;T&gt;, so they return nothing and the notifier gets no
		/// result back from a subscriber; any reaction to the event has to happen inside the
		/// callback itself.
		/// </summary>
		void SubscribeBuildingChanged(Lifetime lifetime, System.Action<BuildingChangedNotification> notificationCallback);
		void SubscribeInventoryChanged(Lifetime lifetime, System.Action<InventoryItems> notificationCallback);
		void SubscribeEquipmentInventoryChanged(Lifetime lifetime, System.Action<EquipmentInventoryDelta> notificationCallback);
		void SubscribeBoostChanged(Lifetime lifetime, System.Action<ExtendedBoostList> notificationCallback);
		void SubscribeInventoryDelta(Lifetime lifetime, System.Action<InventoryDeltaNotification> notificationCallback);
		void SubscribeCustomPrizeChestStateChanged(Lifetime lifetime, System.Action<CustomPrizeChestStateChangedNotification> notificationCallback);
		void SubscribeUserNameChanged(Lifetime lifetime, System.Action<UserNameChangedNotification> notificationCallback);
		void SubscribeCityNameChanged(Lifetime lifetime, System.Action<CityNameChangedNotification> notificationCallback);
		void SubscribeMarchStatusChanged(Lifetime lifetime, System.Action<MarchInfo> notificationCallback);
		/// <summary>
		/// TimerAdded and TimerUpdated deliver the same TimerInfo type, so a handler shared between
		/// them cannot tell from its argument whether the timer is new. TimerFinished passes only a
		/// TimerId, so a finished timer's details are not part of that notification and must come
		/// from what the consumer kept from earlier TimerInfo callbacks.
		/// </summary>
		void SubscribeTimerAdded(Lifetime lifetime, System.Action<TimerInfo> notificationCallback);
		void SubscribeTimerUpdated(Lifetime lifetime, System.Action<TimerInfo> notificationCallback);
		void SubscribeTimerFinished(Lifetime lifetime, System.Action<TimerId> notificationCallback);
		void SubscribeCityArmyChanged(Lifetime lifetime, System.Action<CityArmyChangedNotification> notificationCallback);
		void SubscribeResearchChanged(Lifetime lifetime, System.Action<ResearchChangedNotification> notificationCallback);
		void SubscribeHeroChanged(Lifetime lifetime, System.Action<HeroInfo> notificationCallback);
		void SubscribeHeroLevelChanged(Lifetime lifetime, System.Action<HeroLevelInfo> notificationCallback);
		void SubscribeHeroTalentMastered(Lifetime lifetime, System.Action<HeroTalentWithLevel> notificationCallback);
		void SubscribeDailyQuestStatusChanged(Lifetime lifetime, System.Action<DailyQuestInfo> notificationCallback);
		void SubscribeDailyQuestsRefreshed(Lifetime lifetime, System.Action<DailyQuestContainer> notificationCallback);
		void SubscribeSuggestedQuestCompleted(Lifetime lifetime, System.Action<SuggestedQuestCompletedNotification> notificationCallback);
		void SubscribeSuggestedQuestCountChanged(Lifetime lifetime, System.Action<SuggestedQuestCountChangedNotification> notificationCallback);
		void SubscribeKingdomEventBoostChanged(Lifetime lifetime, System.Action<KimgdomEventBoostList> notificationCallback);
		void SubscribeMyLadderPointsChanged(Lifetime lifetime, System.Action<MyLadderPointsChangedNotification> notificationCallback);
		void SubscribeCalendarStateUpdated(Lifetime lifetime, System.Action<CalendarStateUpdatedNotification> notificationCallback);
		void SubscribeGemFuseQueueChanged(Lifetime lifetime, System.Action<GemFuseQueueChangeNotification> notificationCallback);
		void SubscribeCraftQueueChanged(Lifetime lifetime, System.Action<CraftQueueChangeNotification> notificationCallback);
		void SubscribeLokiChestChanged(Lifetime lifetime, System.Action<LokiChestState> notificationCallback);
		void SubscribeDailyChestChanged(Lifetime lifetime, System.Action<DailyChestState> notificationCallback);
		/// <summary>
		/// Void-typed callbacks signal only that the event happened, and the argument carries
		/// nothing to read. This applies here and also to map invalidation, all-reinforcements
		/// updates and news.
		/// </summary>
		void SubscribeDailyBonusReady(Lifetime lifetime, System.Action<Void> notificationCallback);
		void SubscribeVipChanged(Lifetime lifetime, System.Action<VipStatus> notificationCallback);
		void SubscribeReportAcquired(Lifetime lifetime, System.Action<ReportAcquiredNotification> notificationCallback);
		void SubscribeReportsCountUpdated(Lifetime lifetime, System.Action<ReportStats> notificationCallback);
		void SubscribeKingdomCellChanged(Lifetime lifetime, System.Action<KingomCellWithLocation> notificationCallback);
		/// <summary>
		/// KingdomMapInvalidated carries no data, unlike KingdomCellChanged just above, which
		/// delivers one cell together with its location. The invalidation therefore gives a handler
		/// no indication of which part of the map changed.
		/// </summary>
		void SubscribeKingdomMapInvalidated(Lifetime lifetime, System.Action<Void> notificationCallback);
		/// <summary>
		/// MarchAppeared and MarchUpdated share MarchVisualData, while MarchDisappeared passes only
		/// a MarchId. A consumer that keeps marches keyed by id can add or replace an entry on the
		/// first two events and remove it on the third.
		/// </summary>
		void SubscribeMarchAppeared(Lifetime lifetime, System.Action<MarchVisualData> notificationCallback);
		void SubscribeMarchDisappeared(Lifetime lifetime, System.Action<MarchId> notificationCallback);
		void SubscribeMarchUpdated(Lifetime lifetime, System.Action<MarchVisualData> notificationCallback);
		void SubscribeReceivedReinforcementUpdated(Lifetime lifetime, System.Action<ReinforcementNotification> notificationCallback);
		void SubscribeAllReinforcementsUpdated(Lifetime lifetime, System.Action<Void> notificationCallback);
		void SubscribeAllianceRankChanged(Lifetime lifetime, System.Action<AllianceMemberStatusNotification> notificationCallback);
		void SubscribeMyAllianceInfoUpdated(Lifetime lifetime, System.Action<MyAllianceInfoUpdatedNotification> notificationCallback);
		/// <summary>
		/// Kingdom chat and alliance chat deliver the same ChatMessageEntry type, so only the
		/// subscription used distinguishes the channel. A single handler registered for both loses
		/// that distinction unless each registration wraps it with its own channel context.
		/// </summary>
		void SubscribeKingdomChatMessageReceived(Lifetime lifetime, System.Action<ChatMessageEntry> notificationCallback);
		void SubscribeAllianceChatMessageReceived(Lifetime lifetime, System.Action<ChatMessageEntry> notificationCallback);
		void SubscribePrivateMailReceived(Lifetime lifetime, System.Action<PrivateMailNotification> notificationCallback);
		void SubscribeBoosterStateChanged(Lifetime lifetime, System.Action<ActiveBoosterCardData> notificationCallback);
		void SubscribeNewsReceived(Lifetime lifetime, System.Action<Void> notificationCallback);
		void SubscribeSubmissionRequestSent(Lifetime lifetime, System.Action<AllianceId> notificationCallback);
		void SubscribeNumberOfAvailableHelpsChanged(Lifetime lifetime, System.Action<NumberOfAllianceHelpChangedNotification> notificationCallback);
		void SubscribeMyAllianceHelpChanged(Lifetime lifetime, System.Action<MyAllianceHelpEntry> notificationCallback);
		void SubscribeHelpReceived(Lifetime lifetime, System.Action<HelpReceivedNotification> notificationCallback);
		void SubscribeAllianceWallChanged(Lifetime lifetime, System.Action<AllianceMessageWallChangedNotification> notificationCallback);
		void SubscribeIncomingAttackChanged(Lifetime lifetime, System.Action<IncomingAttackNotification> notificationCallback);
		void SubscribeJointAttackStateChanged(Lifetime lifetime, System.Action<JointAttackStateChangedNotification> notificationCallback);
		void SubscribeNumberOfAllianceInvitesAndSubmissionsChanged(Lifetime lifetime, System.Action<AmountOfAllianceInvitesChangedNotification> notificationCallback);
		void SubscribeNumberOfUserInvitesAndSubmissionsChanged(Lifetime lifetime, System.Action<UserSubmissionNumberTips> notificationCallback);
		void SubscribeBankOffersUpdated(Lifetime lifetime, System.Action<BankOffers> notificationCallback);
		/// <summary>
		/// This maintenance subscription delivers ServerMaintenanceInfo, whereas
		/// AddMaintenanceNotification further down delivers a MaintenanceNotification. A callback
		/// written for one cannot be passed to the other without adapting its parameter type.
		/// </summary>
		void SubscribeNotifyServerMaintenance(Lifetime lifetime, System.Action<ServerMaintenanceInfo> notificationCallback);
		void SubscribeSocialIdChanged(Lifetime lifetime, System.Action<SocialIdList> notificationCallback);
		void SubscribeFBSocialAccessTokenAvailable(Lifetime lifetime, System.Action<FBAccessTokenAvailable> notificationCallback);
		void SubscribePrestigePointsAmountChangedNotification(Lifetime lifetime, System.Action<PrestigePoints> notificationCallback);
		void SubscribeAllianceShopItemsQuantityChangedNotification(Lifetime lifetime, System.Action<AllianceShopItem> notificationCallback);
		/// <summary>
		/// The alliance hall events are split across seven subscriptions: convoy, capture, tax,
		/// resource storage, halls state, tax-change availability and reinforcements. Each has its
		/// own notification type, so code that follows a hall's whole state has to register for
		/// every one of them that it depends on.
		/// </summary>
		void SubscribeAllianceHallConvoyUpdated(Lifetime lifetime, System.Action<AllianceHallConvoyUpdatedNotification> notificationCallback);
		void SubscribeAllianceHallCaptured(Lifetime lifetime, System.Action<AllianceHallCapturedNotification> notificationCallback);
		void SubscribeAllianceHallTaxChanged(Lifetime lifetime, System.Action<AllianceHallTaxChangedNotification> notificationCallback);
		void SubscribeAllianceHallResourceStorageChanged(Lifetime lifetime, System.Action<AllianceHallResourcesChangedNotification> notificationCallback);
		void SubscribeAllianceHallsStateChanged(Lifetime lifetime, System.Action<AllianceHallsStateChangedNotification> notificationCallback);
		void SubscribeAllianceHallTaxChangeAvailable(Lifetime lifetime, System.Action<AllianceHallTaxChangeAvailableNotification> notificationCallback);
		void SubscribeAllianceHallReinforcementsChanged(Lifetime lifetime, System.Action<AllianceHallReinforcementsChangedNotification> notificationCallback);
		void SubscribeCampaignUpdated(Lifetime lifetime, System.Action<CampaignUpdatedNotification> notificationCallback);
		void SubscribeSatelliteUpdated(Lifetime lifetime, System.Action<RpcSatelliteData> notificationCallback);
		void SubscribeFreeShieldActivationTicksChanged(Lifetime lifetime, System.Action<FreeShieldActivationTicksChangedNotification> notificationCallback);
		void SubscribeGachaChestStateUpdated(Lifetime lifetime, System.Action<GachaChestDataUpdatedNotification> notificationCallback);
		void SubscribeGachaChestAvailableToClaim(Lifetime lifetime, System.Action<GachaChestAvailableLootState> notificationCallback);
		/// <summary>
		/// ChatStatusChanged and ChatUserRemovedAllMessages both deliver ChatStatusChangedInfo, so
		/// one handler can serve both only if it does not need to know which of the two fired.
		/// YouBannedFromChat instead delivers a ChatStatus, so a ban handler has a different
		/// signature from the other two.
		/// </summary>
		void SubscribeChatStatusChanged(Lifetime lifetime, System.Action<ChatStatusChangedInfo> notificationCallback);
		void SubscribeChatUserRemovedAllMessagesNotification(Lifetime lifetime, System.Action<ChatStatusChangedInfo> notificationCallback);
		void SubscribeYouBannedFromChat(Lifetime lifetime, System.Action<ChatStatus> notificationCallback);
		void SubscribeAddMaintenanceNotification(Lifetime lifetime, System.Action<MaintenanceNotification> notificationCallback);
		/// <summary>
		/// Migration completion is reported through a MigrateToKingdomResult payload rather than a
		/// notification wrapper type. A subscriber therefore receives that result object directly
		/// as its callback argument.
		/// </summary>
		void SubscribeMigrationToKingdomCompletedNotification(Lifetime lifetime, System.Action<MigrateToKingdomResult> notificationCallback);
	}
}
