/*
 * Declares the service contract as one interface, grouped by region: version check, registration
 * and login, city building and troop training, kingdom map and marches, research and quests,
 * inventory and items, reports, alliances, chat and moderation, news, tutorial, ladders, campaign
 * and a satellite minigame, plus a block of Cheat_ operations. Every member takes exactly one
 * request message and returns exactly one response message. Many request types are shared by
 * several methods, so the method called, not the message, decides the operation. The interface
 * holds no state and fixes no call order between its members.
 */
using System;
using MelteLio.StrategyX.Common.Api;

namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// C# cannot use System.Void as a parameter or return type, so Void here is a message type of
	/// this API; it fills the input slot of operations that need no data and the output slot of
	/// those that return nothing.
	/// </summary>
	public interface IActionService
	{
		/// <summary>
		/// Checks the version.
		/// </summary>
		/// <returns>The version.</returns>
		/// <param name="request">Request.</param>
		ServerVersionResponse CheckVersion(ClientVersionRequest request);

		/// <summary>
		/// Register the specified request.
		/// </summary>
		/// <returns>The register.</returns>
		/// <param name="request">Request.</param>
		RegistrationResponse Register(RegistrationRequest request);

		/// <summary>
		/// Registration using FB, GP or GC (depends on config)
		/// </summary>
		/// <param name="request">Request.</param>
		RegistrationResponse GetLoginTokenForFBUser(FBRegistrationRequest request);
		/// <summary>
		/// Registration using FB, GP or GC (depends on config)
		/// </summary>
		/// <param name="request">Request.</param>
		RegistrationResponse GetLoginTokenForGPUser(GPRegistrationRequest request);
		/// <summary>
		/// Registration using FB, GP or GC (depends on config)
		/// </summary>
		/// <param name="request">Request.</param>
		RegistrationResponse GetLoginTokenForGCUser(GCRegistrationRequest request);

		/// <summary>
		/// VKs the registration.
		/// </summary>
		/// <returns>The registration.</returns>
		/// <param name="request">Request.</param>
		RegistrationResponse GetLoginTokenForVKUser(VKLinkRequest request);

		/// <summary>
		/// Each of these five logins has its own request type, but all return LoginResponse, like
		/// Login, so callers can handle the reply the same way whichever entry point they used.
		/// </summary>
		LoginResponse LoginWithMRClient(MRLoginRequest request);
		LoginResponse LoginWithMRWebGLClient(MRGWebGLAuthorizationRequest request);
		LoginResponse LoginWithVKWebGLClient(VKWebGLAuthorizationRequest request);
		LoginResponse LoginWithFBWebGLClient(FBWebGLAuthorizationRequest request);
		LoginResponse LoginWithOKWebGLClient(OKWebGLAuthorizationRequest request);

		/// <summary>
		/// Login the specified request.
		/// </summary>
		/// <returns>The login.</returns>
		/// <param name="request">Request.</param>
		LoginResponse Login(LoginRequest request);

		/// <summary>
		/// Registers the device data.
		/// </summary>
		/// <returns>The device data.</returns>
		/// <param name="request">Request.</param>
		Void RegisterDeviceData(DeviceData request);

		#region Settings

		/// <summary>
		/// Sets the notification preferences.
		/// </summary>
		/// <returns>The notification preferences.</returns>
		/// <param name="request">Request.</param>
		Void SetNotificationPreferences(NotificationPreferences request);
		/// <summary>
		/// Gets the notification preferences.
		/// </summary>
		/// <returns>The notification preferences.</returns>
		/// <param name="request">Request.</param>
		NotificationPreferences GetNotificationPreferences(Void request);

		#endregion

		#region Social Accounts

		/// <summary>
		/// The request names no account, so the linked accounts returned are not selected by
		/// anything in the message.
		/// </summary>
		LinkedSocialAccounts GetLinkedSocialAccounts(Void request);
		BoolAck RemoveSocialAccount(RemoveSocialAccountRequest request);
		BoolAck ApproveLicenseAgreement(ApproveLicenseAgreementRequest request);
		/// <summary>
		/// The Check*LinkedAccounts calls take the same request types as the matching
		/// GetLoginToken* and Link* methods, so one provider message can drive a link check, a link
		/// or a login-token request.
		/// </summary>
		LinkedUserResponse CheckFBLinkedAccounts(FBRegistrationRequest request);
		LinkedUserResponse CheckVKLinkedAccounts(VKLinkRequest request);
		LinkedUserResponse CheckGPLinkedAccounts(GPRegistrationRequest request);
		LinkedUserResponse CheckGCLinkedAccounts(GCRegistrationRequest request);
		FBRedirectParamsResponse GetFBRedirectParams(GetFBRedirectParamsRequest request);
		VKRedirectParamsResponse GetVKRedirectParams(GetVKRedirectParamsRequest request);
		FBAvailableProductsPathResponse GetFBOrdersPath(GetFBAvailableProductsPathRequest request);
		/// <summary>
		/// For the same request type, the Link* methods return only a BoolAck, while GetLoginToken*
		/// returns a RegistrationResponse.
		/// </summary>
		BoolAck LinkFB(FBRegistrationRequest request);
		BoolAck LinkGP(GPRegistrationRequest request);
		BoolAck LinkGC(GCRegistrationRequest request);
		BoolAck LinkVK(VKLinkRequest request);
		/// <summary>
		/// Unlinking takes a SocialId, while RemoveSocialAccount takes its own
		/// RemoveSocialAccountRequest, so there are two removal calls with differently shaped
		/// input.
		/// </summary>
		BoolAck UnlinkSocialAccount(SocialId request);

		#endregion

		#region Cities

		UserFullState GetFullState(Void request);
		GDBytes GetCurrentGD(Void request);
		/// <summary>
		/// Build and BuildForGold take the same BuildRequest, so the message does not select the
		/// gold path; the method called does.
		/// </summary>
		BoolAck Build(BuildRequest request);
		BoolAck BuildForGold(BuildRequest request);
		/// <summary>
		/// From here to DeconstructBuilding, a building is addressed only by its CityCellId, so the
		/// cell is the key, not a building identifier.
		/// </summary>
		BoolAck CancelBuilding(CityCellId request);
		BoolAck Upgrade(CityCellId request);
		BoolAck UpgradeForGold(CityCellId request);
		/// <summary>
		/// DestroyBuildingImmediately and DeconstructBuilding take the identical CityCellId, so
		/// only the method name separates the two outcomes.
		/// </summary>
		BoolAck DestroyBuildingImmediately(CityCellId request);
		BoolAck DeconstructBuilding(CityCellId request);

		#region Barracks

		/// <summary>
		/// All five training and dismissal calls take TrainRequest, so the same message shape
		/// serves units, beasts, their gold variants and dismissal.
		/// </summary>
		BoolAck TrainUnits(TrainRequest request);
		BoolAck TrainUnitsForGold(TrainRequest request);
		BoolAck TrainBeasts(TrainRequest request);
		BoolAck TrainBeastsForGold(TrainRequest request);
		BoolAck DismissUnits(TrainRequest request);
		/// <summary>
		/// Healing, killing wounded and resurrecting all take a MultipleTroopsRequest, so several
		/// troop kinds can be named in one call.
		/// </summary>
		BoolAck HealUnits(MultipleTroopsRequest request);
		BoolAck HealUnitsForGold(MultipleTroopsRequest request);
		/// <summary>
		/// Kills the wounded units.
		/// </summary>
		/// <param name="request">Request.</param>
		BoolAck KillWoundedUnits(MultipleTroopsRequest request);
		/// <summary>
		/// Unlike KillWoundedUnits, this variant addresses its target by TimerId rather than by a
		/// troop list.
		/// </summary>
		BoolAck KillWoundedUnitsInQueue(TimerId request);
		BoolAck ResurrectDeadUnits(MultipleTroopsRequest request);
		/// <summary>
		/// These three cancels take Void, so the request cannot name which job to cancel; compare
		/// CancelResearch, which takes a ResearchId.
		/// </summary>
		BoolAck CancelHealing(Void request);
		BoolAck CancelTrain(Void request);
		BoolAck CancelBeastsTrain(Void request);

		#endregion

		#endregion

		#region Kingdom

		/// <summary>
		/// Area reads take a KingdomArea, while GetKingdomCellInfo and GetSingleObject take a
		/// single KingdomLocation.
		/// </summary>
		CompressedKingdomObjectsResponse GetKingdomObjects(KingdomArea request);
		KingdomCellInfo GetKingdomCellInfo(KingdomLocation request);
		KingdomCellObjectRpc GetSingleObject(KingdomLocation request);
		MarchContainer GetAllVisibleMarches(KingdomArea request);
		BoolAck TeleportCity(KingdomLocation request);
		/// <summary>
		/// Subscribing names a KingdomArea but unsubscribing takes Void, so the unsubscribe request
		/// cannot pick out one area.
		/// </summary>
		BoolAck SubscibeVisualNotifications(KingdomArea request);
		BoolAck UbsubscibeVisualNotifications(Void request);
		/// <summary>
		/// Takes the same KingdId as Cheat_MoveToDifferentKingdomIgnoringPrereqs.
		/// </summary>
		BoolAck MoveToDifferentKingdom(KingdId request);

		KingdomsList GetKingdomsList(Void request);
		WatchTowerObjects GetWatchTowerObjects(WatchTowerRequest request);

		#region Marches

		/// <summary>
		/// Each Start* call has its own request type and returns only a BoolAck, so none of them
		/// hands back the MarchId that RecallMarch, GetArmyStateInMarch and ExpelReinforcements
		/// need.
		/// </summary>
		BoolAck StartArmyMarch(StartArmyMarchRequest request);
		BoolAck StartReinforcementMarch(StartReinforcementMarchRequest request);
		BoolAck StartEspionageMarch(StartEspionageMarchRequest request);
		BoolAck StartHeroMarch(StartHeroMarchRequest request);
		BoolAck StartTradeConvoy(StartTradeConvoyRequest request);
		BoolAck RecallMarch(MarchId request);
		MarchArmyResponse GetArmyStateInMarch(MarchId request);
		ReinforcementsList GetStationedReinforcements(Void request);
		BoolAck ExpelReinforcements(MarchId request);
		/// <summary>
		/// BoostMarch uses BoostMarchRequest, distinct from the BoostRequest taken by BoostTimer.
		/// </summary>
		BoolAck BoostMarch(BoostMarchRequest request);

		IncomingAttacksList GetIncomingMarches(Void request);

		#endregion

		#endregion

		#region Trainer

		#region Research

		/// <summary>
		/// All three research calls share ResearchId, so starting, cancelling and gold completion
		/// all address the same research by the same key.
		/// </summary>
		BoolAck StartResearch(ResearchId request);
		BoolAck CancelResearch(ResearchId request);
		BoolAck ResearchForGold(ResearchId request);

		#endregion

		#region Daily quests

		/// <summary>
		/// Starting and collecting share DailyQuestId; GetAllDailyQuests takes Void and returns the
		/// whole DailyQuestContainer.
		/// </summary>
		BoolAck StartDailyQuest(DailyQuestId request);
		BoolAck CollectDailyQuest(DailyQuestId request);
		DailyQuestContainer GetAllDailyQuests(Void request);

		#endregion

		#endregion

		#region Inventory

		/// <summary>
		/// OpenLokiChest and OpenMaintenancePrizeChest return LootAck, while OpenGachaChest returns
		/// only a BoolAck and ClaimGachaChest is a separate Void call.
		/// </summary>
		LootAck OpenLokiChest(Void request);
		LootAck OpenMaintenancePrizeChest(Void request);
		BoolAck OpenGachaChest(Void request);
		BoolAck ClaimGachaChest(Void request);
		BoolAck ActivateFreeShield(Void request);
		DailyBonusesData GetDailyBonuses(Void request);
		BoolAck CheckIn(Void request);

		BoolAck CreateSubmitedAnswers(SubmitedAnswers request);
		/// <summary>
		/// Takes a Culture, the same request type as GetActiveNews and GetArchivedNews.
		/// </summary>
		SurveyEntry GetNextSurvey(Culture request);
		AllSuggestedQuests GetAllSuggestedQuests(Void request);
		BoolAck ClaimSuggestedQuest(QuestId request);

		#endregion

		#region Inventory

		/// <summary>
		/// Apply, buy, and buy-and-apply share InventoryItemId, so the combined operation is one
		/// call with the same input as either half.
		/// </summary>
		BoolAck ApplyItem(InventoryItemId request);
		BoolAck BuyItem(InventoryItemId request);
		BoolAck BuyAndApplyItem(InventoryItemId request);
		/// <summary>
		/// Unlike the other item calls, this one is keyed by a ProtoGuid.
		/// </summary>
		BoolAck ClaimCustomPrizeChest(ProtoGuid request);
		BoolAck BuyAllianceShopItems(AllianceShopItemBought request);

		#endregion

		#region HeroData

		/// <summary>
		/// BoostTimer takes a full BoostRequest, while FreeBoostTimer needs only the TimerId.
		/// </summary>
		BoolAck BoostTimer(BoostRequest request);
		BoolAck FreeBoostTimer(TimerId request);
		BoolAck RestoreHeroEnergyImmediately(Void request);
		BoolAck ChangeHero(HeroSkinInfo request);
		/// <summary>
		/// ChangeNameRequest is shared with ChangePlayerName and ChangeCityName.
		/// </summary>
		BoolAck ChangeHeroName(ChangeNameRequest request);
		BoolAck MasterTalent(TalentId request);

		#endregion

		#region Items

		/// <summary>
		/// FuseGems and FuseForGold share GemId; CancelFuse takes Void and so names no gem.
		/// </summary>
		BoolAck FuseGems(GemId request);
		BoolAck CancelFuse(Void request);
		BoolAck FuseForGold(GemId request);
		BoolAck CombineMaterials(MaterialId request);
		/// <summary>
		/// CraftItem and CraftForGold share FilledCraftRequest; CancelCraft takes Void and so names
		/// no craft.
		/// </summary>
		BoolAck CraftItem(FilledCraftRequest request);
		BoolAck CancelCraft(Void request);
		BoolAck CraftForGold(FilledCraftRequest request);

		#region Items operations

		/// <summary>
		/// Equip, unequip and dismantle share EquipmentItemUid, while each gem operation below has
		/// its own request type.
		/// </summary>
		BoolAck EquipItem(EquipmentItemUid request);
		BoolAck UnequipItem(EquipmentItemUid request);
		BoolAck DismantleItem(EquipmentItemUid request);
		BoolAck EmbedGem(EmbedGemRequest request);
		BoolAck ExtractGem(ExtractGemRequest request);
		BoolAck DestroyGem(DestroyGemRequest request);

		#endregion

		#endregion

		#region Reports

		/// <summary>
		/// GetReports, GetSystemReports and GetMyAllianceMatesReports all take a ReportRangeRequest
		/// and return a ReportContainer.
		/// </summary>
		ReportContainer GetReports(ReportRangeRequest request);
		ReportWrapperWithId GetReport(ReportId request);
		ReportContainer GetSystemReports(ReportRangeRequest request);
		/// <summary>
		/// Each mark or delete call comes in a single form taking ReportId and a batch form taking
		/// ReportIds.
		/// </summary>
		BoolAck MarkReportAsRead(ReportId request);
		BoolAck MarkReportsAsRead(ReportIds request);
		BoolAck DeleteReport(ReportId request);
		BoolAck DeleteReports(ReportIds request);

		#endregion

		#region SocialData

		/// <summary>
		/// Player, city and hero renames all take ChangeNameRequest, so the method alone decides
		/// what is renamed.
		/// </summary>
		BoolAck ChangePlayerName(ChangeNameRequest request);
		BoolAck ChangeCityName(ChangeNameRequest request);
		BoolAck ChangePlayerAvatar(UserAvatarInfo request);
		/// <summary>
		/// GetRandomNameData returns a RandomNameResponse, while ChangeNameData takes a different
		/// type, ApplyRandomNameChanges.
		/// </summary>
		RandomNameResponse GetRandomNameData(GetRandomNameDataRequest request);
		BoolAck ChangeNameData(ApplyRandomNameChanges request);

		#endregion

		#region User

		UserOnlineTime GetUserOnlineTime(Void request);
		MyUserStatistics GetMyStatistics(Void request);

		#endregion

		#region Debug

		/// <summary>
		/// Most Cheat_ calls return BoolAck, but the kill, restart, alliance-kill, push and premium
		/// ones return Void.
		/// </summary>
		BoolAck Cheat_CreateKingdomIfNotExists(KingdId request);
		BoolAck Cheat_MoveToDifferentKingdomIgnoringPrereqs(KingdId request);
		BoolAck Cheat_AddToInventory(LootBag request);
		BoolAck Cheat_BoostTimerImmediately(TimerId request);
		/// <summary>
		/// Takes and returns the same TextCommand type.
		/// </summary>
		TextCommand Cheat_ExecuteCommand(TextCommand request);
		BoolAck Cheat_TrainArmy(TierRequest request);
		BoolAck Cheat_BuildCity(TierRequest request);
		BoolAck Cheat_StartResearch(ResearchId request);
		BoolAck Cheat_BoostInventory(Void request);
		BoolAck Cheat_FinishTutorial(Void request);
		BoolAck Cheat_SpawnMonsters(Void request);
		BoolAck Cheat_DisableMyShield(Void request);
		BoolAck Cheat_DisableAllShields(Void request);
		/// <summary>
		/// KillKingdom, KillUser and RestartUser share KillInfo and return Void.
		/// </summary>
		Void Cheat_KillKingdom(KillInfo request);
		Void Cheat_KillUser(KillInfo request);
		Void Cheat_RestartUser(KillInfo request);
		Void Cheat_KillAlliance(Void request);
		BoolAck Cheat_GenerateReports(Void request);
		BoolAck Cheat_GenerateReport(ReportWrapper request);
		BoolAck Cheat_CompleteCurrentAct(Void request);
		BoolAck Cheat_CompleteCurrentChapter(Void request);
		/// <summary>
		/// These ladder and alliance hall cheats use their own Cheaty_ message types.
		/// </summary>
		BoolAck Cheat_RegisterUpcomingLadder(Cheaty_RegisterUpcomingLadderMsg request);
		BoolAck Cheat_TransferLadderToNextState(Cheaty_TransferLadderToNextStateMsg request);
		BoolAck Cheat_SetAllianceHallStates(Cheaty_SetAllianceHallEventStateMsg request);
		Void Cheat_SendAllPushes(Void request);
		Void Cheat_DisablePremium(Void request);

		#endregion

		#region Statisctics&Ranging

		/// <summary>
		/// Both lookups take a UserId but return different types, UserStats and UserInfoCropped.
		/// </summary>
		UserStats GetUserInfoEx(UserId request);
		UserInfoCropped GetUserInfo(UserId request);
		TopUsersResponse GetTopUsers(RequestRange request);
		Void Cheat_GiveLoyaltyAndPrestigePoints(Void request);

		#endregion

		#region IAP

		/// <summary>
		/// Capture and validation take different request types, CaptureProductRequest and
		/// PurchaseValidationRequest.
		/// </summary>
		BoolAck CaptureProduct(CaptureProductRequest request);
		BoolAck ValidateCapturedProduct(PurchaseValidationRequest request);
		BoolAck UpdateOffers(Void request);
		MRRedirectLinkResponse GetMRGShopRedirectLink(MRPurchasingParams request);

		#endregion

		#region Alliance

		MyAllianceStatistics GetAllianceStatistic(AllianceId request);
		ReportContainer GetMyAllianceMatesReports(ReportRangeRequest request);
		AllianceInvitesList GetAllianceInvites(Void request);
		/// <summary>
		/// Entry requests and invitation replies are keyed by AllianceId; the alliance-side
		/// AcceptIncomingAllianceRequest and RejectIncomingAllianceRequest are keyed by UserId.
		/// </summary>
		BoolAck SendAllianceEntryRequest(AllianceId request);
		BoolAck RecallAllianceEntryRequest(AllianceId request);
		BoolAck AcceptIncomingAllianceInvitation(AllianceId request);
		BoolAck DeclineIncomingAllianceInvitation(AllianceId request);
		BoolAck JoinAlliance(AllianceId request);
		/// <summary>
		/// Unlike most alliance commands, creation returns its own CreateAllianceResponse instead
		/// of a BoolAck.
		/// </summary>
		CreateAllianceResponse CreateAlliance(CreateAllianceParams request);

		#region Data
		AllianceInfo GetAllianceInfo(AllianceId request);
		AllianceMembersList GetAllianceMembers(AllianceId request);
		AllianceMembersLocationsWithCityNamesList GetAllianceMembersLocationsWithCityNames(AllianceId request);
		/// <summary>
		/// The plain list takes Void and returns AllianceNamesList; the extended list takes a
		/// GetAlliancesRequest and returns AllianceList.
		/// </summary>
		AllianceNamesList GetAlliancesList(Void request);
		AllianceList GetAlliancesListExtended(GetAlliancesRequest request);
		/// <summary>
		/// Reading is keyed by AllianceId; posting returns BoolAck, while deleting takes
		/// AllianceWallMessageIds, so several messages can go at once, and returns Void.
		/// </summary>
		AllianceWallMessagesList GetAllianceWallMessages(AllianceId request);
		BoolAck PostAllianceWallMessage(AlliancePostWallMessageRequest request);
		Void DeleteAllianceWallMessage(AllianceWallMessageIds request);
		AllianceSubmissionRequestList GetAllianceSubmissionRequests(GetAllianceSubmissionsRequest request);

		AllianceHelpsList GetAvailableAllianceHelpsList(Void request);
		BoolAck HelpAllianceMember(AllianceHelpId request);
		BoolAck HelpAllAllianceMembers(Void request);
		/// <summary>
		/// Help is requested by TimerId, the same key type as FreeBoostTimer and
		/// KillWoundedUnitsInQueue.
		/// </summary>
		BoolAck RequestAllianceHelp(TimerId request);
		BoolAck SendAllianceMessage(AllianceMessageToAllMembers request);

		/// <summary>
		/// Listing and history take Void; buying from the shop is BuyAllianceShopItems in the
		/// Inventory region.
		/// </summary>
		AllianceShopItems GetAllianceShopItems(Void request);
		BoolAck AddAllianceShopItems(ItemAddedToAlianceShop request);
		AllianceShopHistory GetAllianceShopHistory(Void request);		

		#endregion
		#region Management

		BoolAck QuitAlliance(Void request);

		/// <summary>
		/// Unlocks the joint attack slot.
		/// </summary>
		/// <returns>The joint attack slot.</returns>
		BoolAck UnlockJointAttackSlot(MarchId request);

		/// <summary>
		/// Inits the joint attack.
		/// </summary>
		/// <returns>The joint attack.</returns>
		/// <param name="request">Request.</param>
		BoolAck InitiateJointAttack(JointAttackRequest request);

		/// <summary>
		/// Participates in joint attack.
		/// </summary>
		/// <returns>The in joint attack.</returns>
		/// <param name="request">Request.</param>
		BoolAck ParticipateInJointAttack(JointAttackParticipantCharacteristics request);

		/// <summary>
		/// Gets all joint attacks.
		/// </summary>
		/// <returns>The all joint attacks.</returns>
		JointAttacksList GetAllJointAttacks(Void request);

		/// <summary>
		/// Cancels the joint attack.
		/// </summary>
		/// <returns>The joint attack.</returns>
		BoolAck CancelJointAttack(Void request);

		/// <summary>
		/// Starts the joint attack immediately.
		/// </summary>
		/// <returns>The joint attack immediately.</returns>
		BoolAck StartJointAttackImmediately(Void request);

		/// <summary>
		/// Gets all participants of the joint attack.
		/// </summary>
		/// <returns>The joint attack info.</returns>
		/// <param name="request">Request.</param>
		JointAttackInfo GetJointAttackInfo(MarchId request);

		/// <summary>
		/// Expels the joint attack participant.
		/// </summary>
		/// <returns>The joint attack participant.</returns>
		/// <param name="request">Request.</param>
		BoolAck ExpelJointAttackParticipant(MarchId request);

		/// <summary>
		/// Inviting and recalling an invitation are keyed by the invited UserId.
		/// </summary>
		BoolAck InviteUser(UserId request);
		BoolAck RecallInvitation(UserId request);
		BoolAck AcceptIncomingAllianceRequest (UserId request);
		BoolAck RejectIncomingAllianceRequest (UserId request);
		BoolAck ChangeAllianceAdmissionType (ChangeAdmissionTypeRequest request);
		BoolAck ChangeAllianceDescription (ChangeDescriptionRequest request);
		BoolAck ChangeAllianceBanner (AllianceBanner request);
		BoolAck ChangeAllianceName (AllianceName request);
		/// <summary>
		/// The new chief is named by UserId only.
		/// </summary>
		BoolAck ChangeAllianceChief (UserId request);
		BoolAck ExpelMember (ExpelMemberRequest request);
		BoolAck DisbandAlliance (Void request);
		BoolAck ChangeAllianceMemberRank(ChangeMemberRankRequest request);

		#endregion
		#endregion

		#region Chat

		/// <summary>
		/// The first page takes Void, while the _Next variant takes a TimeUtcTicks value;
		/// GetKingdomChat2 takes a KingdomChatRequest instead.
		/// </summary>
		ChatMessageList GetKingdomChat(Void request);
		ChatMessageList GetKingdomChat_Next(TimeUtcTicks request);
		ChatMessageList GetKingdomChat2(KingdomChatRequest request);
		BoolAck PostKingdomChatMessage(ChatMessageRequest request);

		/// <summary>
		/// Alliance chat has the same Void and TimeUtcTicks pair as kingdom chat.
		/// </summary>
		ChatMessageList GetAllianceChat(Void request);
		ChatMessageList GetAllianceChat_Next(TimeUtcTicks request);

		BoolAck PostAllianceChatMessage(ChatMessageRequest request);

		#region Private mailbox

		/// <summary>
		/// Three mailbox reads return different types: PrivateMailbox, PrivateMailboxWithHeaders,
		/// and per-user PrivateMailList.
		/// </summary>
		PrivateMailbox GetPrivateMailbox(Void request);
		PrivateMailboxWithHeaders GetPrivateMailboxWithHeaders(Void request);
		PrivateMailList GetPrivateMailList(UserId request);
		/// <summary>
		/// Takes a MailboxRequest instead of a UserId and returns PrivateMailList2.
		/// </summary>
		PrivateMailList2 GetPrivateMailList2(MailboxRequest request);
		/// <summary>
		/// Removal and mark-as-read each come in a single form taking UserId and a batch form
		/// taking UserIds.
		/// </summary>
		BoolAck RemovePrivateMailList(UserId request);
		BoolAck RemovePrivateMailLists(UserIds request);
		BoolAck MarkPrivateMailListAsRead(UserId request);
		BoolAck MarkPrivateMailListsAsRead(UserIds request);
		BoolAck PostPrivateMail(PrivateMailRequest request);

		#endregion

		#region Moderation
		#region Ban list
		/// <summary>
		/// Banning takes a BanUserRequest, but unbanning needs only the UserId.
		/// </summary>
		BoolAck BanUser(BanUserRequest request);
		BoolAck UnBanUser(UserId request);
		BannedUsersList GetBannedUsers(Void request);

		#endregion
		#region Favorites

		BoolAck AddUserToFavorites(UserId request);
		BoolAck RemoveUserFromFavorites(UserId request);
		FavoriteUsersList GetFavoriteUsers(Void request);

		#endregion

		#region Moderators part

		/// <summary>
		/// Takes Void, so the request names no user whose messages are removed.
		/// </summary>
		BoolAck RemoveUserMessagesFromAllChats (Void request);
		/// <summary>
		/// Both blame calls take the same ChatMessageInfo, so only the method separates the
		/// moderator route from the support route.
		/// </summary>
		BoolAck BlameMessageForModerator (ChatMessageInfo request);
		BoolAck BlameMessageForSupport (ChatMessageInfo request);
		BoolAck PassModerationToSupport (UserId request);
		/// <summary>
		/// AproveChatBan takes a BanInfo, while DisaproveChatBan needs only the UserId.
		/// </summary>
		ChatBlame GetUserForBan (ModeratorChat request);
		BoolAck AproveChatBan (BanInfo request);
		BoolAck DisaproveChatBan (UserId request);

		/// <summary>
		/// Instant ban and instant warn share BanInfo.
		/// </summary>
		BoolAck InstantChatBan (BanInfo request);
		BoolAck InstantChatWarn (BanInfo request);

		#region Cheat
		/// <summary>
		/// Takes a CheatBanInfo, distinct from the BanInfo used above.
		/// </summary>
		BoolAck CheatInstantChatRoleUpdate(CheatBanInfo request);

		#endregion
		#endregion

		#region Statistics

		ChatModerationStatistics GetChatModerationStatistics (Void request);

		#endregion

		#region Banned user interop

		UsersWithNames GetBannedChatUsers(Void request);
		Void ClosedBlameResolveWindow(Void request);

		#endregion
		#endregion

		#endregion

		#region News

		/// <summary>
		/// Active and archived news share Culture; NewsRead takes a NewsId and returns Void.
		/// </summary>
		NewsList GetActiveNews(Culture request);
		NewsList GetArchivedNews(Culture request);
		Void NewsRead(NewsId request);

		#endregion

		#region Tutorial Progress

		/// <summary>
		/// The plain setter takes TutorialProgress, and the Ex form takes a TutorialProgressPair.
		/// </summary>
		BoolAck SetTutorialProgress(TutorialProgress request);
		BoolAck SetTutorialProgressEx(TutorialProgressPair request);
		BoolAck CreateTutorialReport(TutorialReportRequest request);
		BoolAck SetTutorialNameAndAvatar(TutorialNameAndAvatar request);

		#endregion

		#region Ladder

		/// <summary>
		/// League info and contributors take a LadderId; participants take a range request.
		/// </summary>
		MyLadderLeagueInfo GetMyLadderLeague(LadderId request);
		LadderRankingInfo GetLadderParticipants(LadderParticipantsRangeRequest request);
		AllianceLadderContributorsList GetAllianceLadderContributors(LadderId request);

		#endregion

		#region Calendar

		CalendarState GetCalendar(Void request);

		#endregion

		#region Markers

		/// <summary>
		/// SetMarker takes a KingdomMarkerRequest, but DeleteMarker takes only a KingdomLocation.
		/// </summary>
		KingdomMarkersList GetMarkers(Void request);
		BoolAck SetMarker(KingdomMarkerRequest request);
		BoolAck DeleteMarker(KingdomLocation request);

		#endregion

		#region Convoy

		AllianceHallConvoys GetAllAHConvoys(Void request);
		/// <summary>
		/// Takes StartAHTradeConvoyRequest, a different type from the StartTradeConvoyRequest of
		/// StartTradeConvoy.
		/// </summary>
		BoolAck StartAHConvoy(StartAHTradeConvoyRequest request);
		BoolAck ChangeTax(ChangeAHTaxRequest request);

		#endregion

		#region All alliance halls

		AllAllianceHalls GetAllAllianceHalls(Void request);
		BoolAck AssignRoleAndRank(SetRankAndRoleRequest request);
		/// <summary>
		/// The resource and reinforcement reads each take their own request type.
		/// </summary>
		LootBag GetAHResourceStorage(GetAHResourceStorageRequest request);
		AllAHReinforcementsList GetAHReinforcements(GetAHReinforcementsRequest request);

		#endregion

		#region Campaign

		CampaignState GetCampaignState(Void request);
		/// <summary>
		/// GetNpcLocationForQuest and DoCampaignAction share CampaignActOrQuestRequest; the army
		/// variant takes CampaignActOrQuestWithArmyRequest.
		/// </summary>
		CampaignNpcLocationResponse GetNpcLocationForQuest(CampaignActOrQuestRequest request);
		BoolAck DoCampaignAction(CampaignActOrQuestRequest request);
		BoolAck DoCampaignActionWithArmy(CampaignActOrQuestWithArmyRequest request);
		/// <summary>
		/// Quests and acts are claimed through separate identifier types.
		/// </summary>
		BoolAck ClaimCampaignQuest(CampaignQuestId request);
		BoolAck ClaimCampaignAct(CampaignActId request);

		#endregion

		#region Tile overlay

		TileDescriptor GetTileDescriptor(TileInfo request);

		#endregion

		#region Satellite Minigame

		/// <summary>
		/// The input here is a SatelliteCheckResponse, so a message named as a response is sent
		/// inward.
		/// </summary>
		BoolAck ResolveSatelliteCheck(SatelliteCheckResponse request);
		RpcSatelliteList GetAllSatellites(Void request);
		/// <summary>
		/// Removing, claiming gold and fetching one satellite all take SatelliteId.
		/// </summary>
		BoolAck RemoveSatellite(SatelliteId request);
		LostSatellitesList GetLostSatellites(Void request);
		BoolAck ClaimSatelliteGold(SatelliteId request);
		RpcSatelliteData GetSatelliteById(SatelliteId request);
		
		#endregion  
	}
}
