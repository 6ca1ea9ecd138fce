/*
 * Exposes localized strings as static properties grouped by category: Campaign holds quest and
 * campaign texts and ErrorMessages holds messages named after error cases. Each getter passes a
 * fixed "Category/Term" key to ScriptLocalization.Get and returns what it yields, so callers write
 * ScriptLocalization.ErrorMessages.NotEnoughGold instead of repeating the key string. Nothing is
 * stored: every read performs a fresh lookup, so the getters share no state and can be called in
 * any order. The nested class path matches the key's category prefix, and the term part mostly
 * repeats the property name.
 */
namespace I2.Loc
{
public static partial class ScriptLocalization
{
	public static partial class Campaign
	{
		/// <summary>
		/// Optional quest entries are numbered, and the number in the property appears unchanged in
		/// the key, so quest 1's name is read from Campaign/Q_OptionalLocalization_1_Name.
		/// </summary>
		public static string Q_OptionalLocalization_1_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_1_Name");}}
		/// <summary>
		/// Numbers 2 to 7 each pair a _Desc with a _Name; for example, number 4 reads
		/// Campaign/Q_OptionalLocalization_4_Desc and Campaign/Q_OptionalLocalization_4_Name
		/// through two separate properties.
		/// </summary>
		public static string Q_OptionalLocalization_2_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_2_Desc");}}
		public static string Q_OptionalLocalization_2_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_2_Name");}}
		public static string Q_OptionalLocalization_3_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_3_Desc");}}
		public static string Q_OptionalLocalization_3_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_3_Name");}}
		public static string Q_OptionalLocalization_4_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_4_Desc");}}
		public static string Q_OptionalLocalization_4_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_4_Name");}}
		/// <summary>
		/// These getters cannot be picked by a runtime index, so code that holds only a quest
		/// number has to compose the same key string and call Get itself to reach the matching
		/// term.
		/// </summary>
		public static string Q_OptionalLocalization_5_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_5_Desc");}}
		public static string Q_OptionalLocalization_5_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_5_Name");}}
		public static string Q_OptionalLocalization_6_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_6_Desc");}}
		public static string Q_OptionalLocalization_6_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_6_Name");}}
		public static string Q_OptionalLocalization_7_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_7_Desc");}}
		public static string Q_OptionalLocalization_7_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_OptionalLocalization_7_Name");}}
		/// <summary>
		/// ResourceDelta terms come per resource, five here: Food, Iron, Silver, Stone and Wood;
		/// the resource word sits between the family name and the _Desc or _Name suffix in both
		/// property and key.
		/// </summary>
		public static string Q_ResourceDelta_Food_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Food_Desc");}}
		public static string Q_ResourceDelta_Food_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Food_Name");}}
		/// <summary>
		/// Example: the Iron pair reads Campaign/Q_ResourceDelta_Iron_Desc and
		/// Campaign/Q_ResourceDelta_Iron_Name, the same shape as the Food pair above.
		/// </summary>
		public static string Q_ResourceDelta_Iron_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Iron_Desc");}}
		public static string Q_ResourceDelta_Iron_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Iron_Name");}}
		public static string Q_ResourceDelta_Silver_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Silver_Desc");}}
		public static string Q_ResourceDelta_Silver_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Silver_Name");}}
		public static string Q_ResourceDelta_Stone_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Stone_Desc");}}
		public static string Q_ResourceDelta_Stone_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Stone_Name");}}
		public static string Q_ResourceDelta_Wood_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Wood_Desc");}}
		public static string Q_ResourceDelta_Wood_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_ResourceDelta_Wood_Name");}}
		/// <summary>
		/// Reinforcement to the alliance hall adds an _ActionButtonText term besides _Desc and
		/// _Name, giving three strings per family; the same triple recurs for
		/// SendReinforcementToNpc, SendResourcesToNpc, SpyNpc, SpyUserCity, TrainTroops and
		/// WinBattleWithUser.
		/// </summary>
		public static string Q_SendReinforcementToAllianceHall_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToAllianceHall_ActionButtonText");}}
		public static string Q_SendReinforcementToAllianceHall_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToAllianceHall_Desc");}}
		public static string Q_SendReinforcementToAllianceHall_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToAllianceHall_Name");}}
		/// <summary>
		/// The Npc reinforcement family differs from the alliance-hall one only in the target word,
		/// which the key repeats exactly.
		/// </summary>
		public static string Q_SendReinforcementToNpc_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToNpc_ActionButtonText");}}
		public static string Q_SendReinforcementToNpc_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToNpc_Desc");}}
		public static string Q_SendReinforcementToNpc_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SendReinforcementToNpc_Name");}}
		/// <summary>
		/// Sending resources to an Npc is its own family with its own three keys; it does not share
		/// terms with SpendResources below.
		/// </summary>
		public static string Q_SendResourcesToNpc_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SendResourcesToNpc_ActionButtonText");}}
		public static string Q_SendResourcesToNpc_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SendResourcesToNpc_Desc");}}
		public static string Q_SendResourcesToNpc_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SendResourcesToNpc_Name");}}
		/// <summary>
		/// The SpendResources button-text key carries no resource word, unlike the _Desc and _Name
		/// keys that follow, each of which names one of the same five resources used by
		/// ResourceDelta.
		/// </summary>
		public static string Q_SpendResources_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_ActionButtonText");}}
		/// <summary>
		/// Example: the Stone variant's description reads Campaign/Q_SpendResources_Stone_Desc, and
		/// its name the matching _Name key.
		/// </summary>
		public static string Q_SpendResources_Food_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Food_Desc");}}
		public static string Q_SpendResources_Food_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Food_Name");}}
		public static string Q_SpendResources_Iron_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Iron_Desc");}}
		public static string Q_SpendResources_Iron_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Iron_Name");}}
		public static string Q_SpendResources_Silver_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Silver_Desc");}}
		public static string Q_SpendResources_Silver_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Silver_Name");}}
		public static string Q_SpendResources_Stone_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Stone_Desc");}}
		public static string Q_SpendResources_Stone_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Stone_Name");}}
		public static string Q_SpendResources_Wood_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Wood_Desc");}}
		public static string Q_SpendResources_Wood_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpendResources_Wood_Name");}}
		/// <summary>
		/// Spy terms are split by target kind, Npc and UserCity, each with its own button text,
		/// description and name keys.
		/// </summary>
		public static string Q_SpyNpc_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyNpc_ActionButtonText");}}
		public static string Q_SpyNpc_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyNpc_Desc");}}
		public static string Q_SpyNpc_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyNpc_Name");}}
		public static string Q_SpyUserCity_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyUserCity_ActionButtonText");}}
		public static string Q_SpyUserCity_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyUserCity_Desc");}}
		public static string Q_SpyUserCity_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SpyUserCity_Name");}}
		/// <summary>
		/// SustainedAttack offers only _Desc and _Name, so code that reads an ActionButtonText for
		/// each quest family cannot take one from here.
		/// </summary>
		public static string Q_SustainedAttack_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_SustainedAttack_Desc");}}
		public static string Q_SustainedAttack_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_SustainedAttack_Name");}}
		/// <summary>
		/// Troop training follows the three-string shape: button text, description and name.
		/// </summary>
		public static string Q_TrainTroops_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_TrainTroops_ActionButtonText");}}
		public static string Q_TrainTroops_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_TrainTroops_Desc");}}
		public static string Q_TrainTroops_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_TrainTroops_Name");}}
		/// <summary>
		/// Winning a battle against a user is the last Q_ family; its three keys follow the same
		/// pattern as the ones above.
		/// </summary>
		public static string Q_WinBattleWithUser_ActionButtonText{ get{ return ScriptLocalization.Get ("Campaign/Q_WinBattleWithUser_ActionButtonText");}}
		public static string Q_WinBattleWithUser_Desc{ get{ return ScriptLocalization.Get ("Campaign/Q_WinBattleWithUser_Desc");}}
		public static string Q_WinBattleWithUser_Name{ get{ return ScriptLocalization.Get ("Campaign/Q_WinBattleWithUser_Name");}}
		/// <summary>
		/// UnnamedRuins_Title stands outside the Q_ quest families: its key has no Q_ prefix and
		/// ends in _Title.
		/// </summary>
		public static string UnnamedRuins_Title{ get{ return ScriptLocalization.Get ("Campaign/UnnamedRuins_Title");}}
		/// <summary>
		/// From here to the end of Campaign, property names begin with two underscores while each
		/// key's term begins with a letter and one underscore, so these keys cannot be rebuilt from
		/// the property names and must be kept exactly as written.
		/// </summary>
		public static string __ActProgress{ get{ return ScriptLocalization.Get ("Campaign/С_ActProgress");}}
		public static string __Campaign_Name{ get{ return ScriptLocalization.Get ("Campaign/С_Campaign_Name");}}
		/// <summary>
		/// Chapter titles carry their number in both property and key; Chapter1 and Chapter2 are
		/// the two given here.
		/// </summary>
		public static string __Chapter1_Title{ get{ return ScriptLocalization.Get ("Campaign/С_Chapter1_Title");}}
		public static string __Chapter2_Title{ get{ return ScriptLocalization.Get ("Campaign/С_Chapter2_Title");}}
		/// <summary>
		/// This is the last Campaign member; the brace that follows closes Campaign, so
		/// ErrorMessages below is nested directly in ScriptLocalization rather than in Campaign.
		/// </summary>
		public static string __Complete{ get{ return ScriptLocalization.Get ("Campaign/С_Complete");}}
	}
	/// <summary>
	/// ErrorMessages is a plain static class, not partial, so its terms live in this one body; each
	/// key uses the top-level "ErrorMessages/" prefix followed by a term identical to the property
	/// name.
	/// </summary>
	public static class ErrorMessages
	{
		/// <summary>
		/// Alliance creation and membership errors open the list; a duplicate name and a duplicate
		/// tag are separate terms, so the text can say which of the two values clashed.
		/// </summary>
		public static string AllianceFull{ get{ return ScriptLocalization.Get ("ErrorMessages/AllianceFull");}}
		public static string AllianceWithSameNameAlreadyExists{ get{ return ScriptLocalization.Get ("ErrorMessages/AllianceWithSameNameAlreadyExists");}}
		public static string AllianceWithSameTagAlreadyExists{ get{ return ScriptLocalization.Get ("ErrorMessages/AllianceWithSameTagAlreadyExists");}}
		/// <summary>
		/// AlreadyAMemberOfAlliance and AlreadyInAlliance are distinct properties with distinct
		/// keys, so they are looked up separately and may return different texts despite their
		/// close names.
		/// </summary>
		public static string AlreadyAMemberOfAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/AlreadyAMemberOfAlliance");}}
		public static string AlreadyHelped{ get{ return ScriptLocalization.Get ("ErrorMessages/AlreadyHelped");}}
		public static string AlreadyInAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/AlreadyInAlliance");}}
		/// <summary>
		/// Chat bans have their own term here, separate from the moderator-related terms further
		/// down.
		/// </summary>
		public static string BannedFromChat{ get{ return ScriptLocalization.Get ("ErrorMessages/BannedFromChat");}}
		/// <summary>
		/// Army capacity has two terms, BeastsMarchArmyCapacityReached here and
		/// MarchArmyCapacityReached further down, each read through its own key.
		/// </summary>
		public static string BeastsMarchArmyCapacityReached{ get{ return ScriptLocalization.Get ("ErrorMessages/BeastsMarchArmyCapacityReached");}}
		/// <summary>
		/// Queue errors are separate terms for the build, craft and fuse queues, while
		/// TrainQueueSizeExceeded near the end covers the train queue with a size wording instead.
		/// </summary>
		public static string BuildQueueIsNotEmpty{ get{ return ScriptLocalization.Get ("ErrorMessages/BuildQueueIsNotEmpty");}}
		/// <summary>
		/// Terms starting with Cannot begin here and a group starting with Cant follows; both
		/// prefixes are part of the keys, so a lookup must use the property's exact prefix.
		/// </summary>
		public static string CannotAcceptUserRequest{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotAcceptUserRequest");}}
		public static string CannotAddItemsToAllianceShop{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotAddItemsToAllianceShop");}}
		public static string CannotApplyItem{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotApplyItem");}}
		public static string CannotBuildHere{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotBuildHere");}}
		public static string CannotBuyItemsFromAllianceShop{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotBuyItemsFromAllianceShop");}}
		public static string CannotCancel{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotCancel");}}
		public static string CannotCreateAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotCreateAlliance");}}
		/// <summary>
		/// Equipped-item restrictions appear twice, CannotDismantleEquippedItem here and
		/// CantCraftEquippedItem below, under the two different prefixes.
		/// </summary>
		public static string CannotDismantleEquippedItem{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotDismantleEquippedItem");}}
		/// <summary>
		/// Hero energy has a cap term here and NotEnoughHeroEnergy further down, one for each bound
		/// of the energy value.
		/// </summary>
		public static string CannotExceedHeroEnergyCap{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotExceedHeroEnergyCap");}}
		public static string CannotFinishBuilding{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotFinishBuilding");}}
		public static string CannotInviteUser{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotInviteUser");}}
		public static string CannotJoinAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotJoinAlliance");}}
		/// <summary>
		/// Beast restrictions are split by the kind of send, joint attack or reinforcement, each
		/// with its own key.
		/// </summary>
		public static string CannotSendBeastInJointAttack{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotSendBeastInJointAttack");}}
		public static string CannotSendBeastInReinforcement{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotSendBeastInReinforcement");}}
		public static string CannotTeleportCity{ get{ return ScriptLocalization.Get ("ErrorMessages/CannotTeleportCity");}}
		/// <summary>
		/// The Cant group begins here with attack restrictions, one for alliance mates and one for
		/// shielded cities.
		/// </summary>
		public static string CantAttackAllianceMate{ get{ return ScriptLocalization.Get ("ErrorMessages/CantAttackAllianceMate");}}
		public static string CantAttackShieldedCity{ get{ return ScriptLocalization.Get ("ErrorMessages/CantAttackShieldedCity");}}
		/// <summary>
		/// Moderator protections come as two terms, banning and blaming; NoBlamedUsers further down
		/// is a further blame-related term.
		/// </summary>
		public static string CantBanModerator{ get{ return ScriptLocalization.Get ("ErrorMessages/CantBanModerator");}}
		public static string CantBlameModerator{ get{ return ScriptLocalization.Get ("ErrorMessages/CantBlameModerator");}}
		/// <summary>
		/// Boost refusals are split into a march case and a timer case.
		/// </summary>
		public static string CantBoostMarch{ get{ return ScriptLocalization.Get ("ErrorMessages/CantBoostMarch");}}
		public static string CantBoostTimer{ get{ return ScriptLocalization.Get ("ErrorMessages/CantBoostTimer");}}
		public static string CantCraftEquippedItem{ get{ return ScriptLocalization.Get ("ErrorMessages/CantCraftEquippedItem");}}
		/// <summary>
		/// Help-request errors are spread over CantHelpSelf, CantRequestHelp, AlreadyHelped,
		/// HelpAlreadyRequested, MaxHelpReached and InvalidHelpRequestId, each resolved through its
		/// own key.
		/// </summary>
		public static string CantHelpSelf{ get{ return ScriptLocalization.Get ("ErrorMessages/CantHelpSelf");}}
		/// <summary>
		/// Alliance-leaving and chief-related terms are separate: CantQuitAlliance,
		/// ChiefCantQuitAlliance, LastMemberCantQuitAlliance and CheifIsTheOnlyMemberLeft, the last
		/// with property and key matching character for character.
		/// </summary>
		public static string CantQuitAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/CantQuitAlliance");}}
		public static string CantRecallAllyReinforcement{ get{ return ScriptLocalization.Get ("ErrorMessages/CantRecallAllyReinforcement");}}
		public static string CantRequestHelp{ get{ return ScriptLocalization.Get ("ErrorMessages/CantRequestHelp");}}
		public static string CheifIsTheOnlyMemberLeft{ get{ return ScriptLocalization.Get ("ErrorMessages/CheifIsTheOnlyMemberLeft");}}
		/// <summary>
		/// Chest terms are ChestIsNotReady here and the two GachaChest terms below, which separate
		/// an unclaimed chest from one with nothing to claim.
		/// </summary>
		public static string ChestIsNotReady{ get{ return ScriptLocalization.Get ("ErrorMessages/ChestIsNotReady");}}
		public static string ChiefCantQuitAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/ChiefCantQuitAlliance");}}
		public static string CraftQueueIsNotEmpty{ get{ return ScriptLocalization.Get ("ErrorMessages/CraftQueueIsNotEmpty");}}
		public static string CraftRecipeNotFullfilled{ get{ return ScriptLocalization.Get ("ErrorMessages/CraftRecipeNotFullfilled");}}
		public static string DestroyForbidden{ get{ return ScriptLocalization.Get ("ErrorMessages/DestroyForbidden");}}
		/// <summary>
		/// Duplicate detection has two terms, one for messages and one for RPC calls.
		/// </summary>
		public static string DuplicateMessage{ get{ return ScriptLocalization.Get ("ErrorMessages/DuplicateMessage");}}
		public static string DuplicateRpcCall{ get{ return ScriptLocalization.Get ("ErrorMessages/DuplicateRpcCall");}}
		/// <summary>
		/// The free-shield duration term follows the same one-key pattern; its long name is used
		/// verbatim as the key term.
		/// </summary>
		public static string FreeShieldDurationIsLongerThanConstValue{ get{ return ScriptLocalization.Get ("ErrorMessages/FreeShieldDurationIsLongerThanConstValue");}}
		public static string FuseQueueIsNotEmpty{ get{ return ScriptLocalization.Get ("ErrorMessages/FuseQueueIsNotEmpty");}}
		public static string GachaChestNotYetClaimed{ get{ return ScriptLocalization.Get ("ErrorMessages/GachaChestNotYetClaimed");}}
		public static string GachaChestNothingToClaim{ get{ return ScriptLocalization.Get ("ErrorMessages/GachaChestNothingToClaim");}}
		/// <summary>
		/// Gem errors cover fusing (unsupported, rarity too high) and slots (slot not empty,
		/// InvalidGemSlot, NoFreeGemSlots), each a separate key.
		/// </summary>
		public static string GemFuseNotSupported{ get{ return ScriptLocalization.Get ("ErrorMessages/GemFuseNotSupported");}}
		public static string GemFuseRarityTooHigh{ get{ return ScriptLocalization.Get ("ErrorMessages/GemFuseRarityTooHigh");}}
		public static string GemSlotNotEmpty{ get{ return ScriptLocalization.Get ("ErrorMessages/GemSlotNotEmpty");}}
		public static string HelpAlreadyRequested{ get{ return ScriptLocalization.Get ("ErrorMessages/HelpAlreadyRequested");}}
		/// <summary>
		/// Hero level has one term here; MaxLevelReached further down is a separate, more general
		/// level term.
		/// </summary>
		public static string HeroLevelTooLow{ get{ return ScriptLocalization.Get ("ErrorMessages/HeroLevelTooLow");}}
		public static string IncorrectAllianceSubmissionType{ get{ return ScriptLocalization.Get ("ErrorMessages/IncorrectAllianceSubmissionType");}}
		public static string IncorrectUserId{ get{ return ScriptLocalization.Get ("ErrorMessages/IncorrectUserId");}}
		/// <summary>
		/// Generic failures such as InternalServerError, InvalidRequest, NotSupportedMethod,
		/// OperationNotAllowed and OperationTimedOut sit alongside the specific terms in the same
		/// class and prefix.
		/// </summary>
		public static string InternalServerError{ get{ return ScriptLocalization.Get ("ErrorMessages/InternalServerError");}}
		/// <summary>
		/// Invalid terms run from here; most join the word Invalid with a kind of identifier, such
		/// as InvalidAllianceId, InvalidMarchId or InvalidQuestId.
		/// </summary>
		public static string InvalidAllianceId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidAllianceId");}}
		public static string InvalidAllianceWallMessageId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidAllianceWallMessageId");}}
		public static string InvalidArmySize{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidArmySize");}}
		public static string InvalidAvatarId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidAvatarId");}}
		public static string InvalidCellId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidCellId");}}
		public static string InvalidGemSlot{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidGemSlot");}}
		public static string InvalidHelpRequestId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidHelpRequestId");}}
		/// <summary>
		/// InvalidInvitationId and InvalidInviteId are two distinct terms, and InvitationNotFound a
		/// third; each resolves through its own key.
		/// </summary>
		public static string InvalidInvitationId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidInvitationId");}}
		public static string InvalidInviteId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidInviteId");}}
		public static string InvalidItemId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidItemId");}}
		public static string InvalidItemStatus{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidItemStatus");}}
		public static string InvalidJointAttackId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidJointAttackId");}}
		/// <summary>
		/// Kingdom errors include an invalid cell and an invalid id here, plus KingdomIsOffline and
		/// UserInAnotherKingdom further down.
		/// </summary>
		public static string InvalidKingdomCell{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidKingdomCell");}}
		public static string InvalidKingdomId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidKingdomId");}}
		/// <summary>
		/// InvalidLoginToken and the later InvalidToken are separate keys and may yield different
		/// texts.
		/// </summary>
		public static string InvalidLoginToken{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidLoginToken");}}
		/// <summary>
		/// March validity has three terms here, id, request and state;
		/// MarchPrerequisitesNotSatisfied and SuchMarchAlreadyExists further down add more march
		/// cases.
		/// </summary>
		public static string InvalidMarchId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidMarchId");}}
		public static string InvalidMarchRequest{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidMarchRequest");}}
		public static string InvalidMarchState{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidMarchState");}}
		public static string InvalidProductId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidProductId");}}
		/// <summary>
		/// Quest errors cover an invalid id and an invalid state; UnfinishedDailyQuestsArePresent
		/// near the end is a further quest term.
		/// </summary>
		public static string InvalidQuestId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidQuestId");}}
		public static string InvalidQuestState{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidQuestState");}}
		public static string InvalidReinforcementId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidReinforcementId");}}
		public static string InvalidReportId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidReportId");}}
		public static string InvalidRequest{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidRequest");}}
		public static string InvalidRequestId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidRequestId");}}
		public static string InvalidShopItemId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidShopItemId");}}
		public static string InvalidSkinId{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidSkinId");}}
		public static string InvalidTimer{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidTimer");}}
		public static string InvalidToken{ get{ return ScriptLocalization.Get ("ErrorMessages/InvalidToken");}}
		public static string InvitationNotFound{ get{ return ScriptLocalization.Get ("ErrorMessages/InvitationNotFound");}}
		public static string IsNotMemberOfAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/IsNotMemberOfAlliance");}}
		/// <summary>
		/// Item terms are spread out: ItemNotFound, ItemOnTopLevel, InvalidItemId,
		/// InvalidItemStatus and NotEnoughItems each keep their own key.
		/// </summary>
		public static string ItemNotFound{ get{ return ScriptLocalization.Get ("ErrorMessages/ItemNotFound");}}
		public static string ItemOnTopLevel{ get{ return ScriptLocalization.Get ("ErrorMessages/ItemOnTopLevel");}}
		/// <summary>
		/// Joint attack terms cover an existing attack, a full one, one already started, unmet
		/// immediate-start prerequisites and a participant already sent, plus InvalidJointAttackId
		/// above.
		/// </summary>
		public static string JointAttackAlreadyExists{ get{ return ScriptLocalization.Get ("ErrorMessages/JointAttackAlreadyExists");}}
		public static string JointAttackFull{ get{ return ScriptLocalization.Get ("ErrorMessages/JointAttackFull");}}
		public static string JointAttackHasAlreadyStarted{ get{ return ScriptLocalization.Get ("ErrorMessages/JointAttackHasAlreadyStarted");}}
		public static string JointAttackImmediateStartPrerequisitesNotSatisfied{ get{ return ScriptLocalization.Get ("ErrorMessages/JointAttackImmediateStartPrerequisitesNotSatisfied");}}
		public static string JointAttackParticipantAlreadySent{ get{ return ScriptLocalization.Get ("ErrorMessages/JointAttackParticipantAlreadySent");}}
		public static string KingdomIsOffline{ get{ return ScriptLocalization.Get ("ErrorMessages/KingdomIsOffline");}}
		public static string LastMemberCantQuitAlliance{ get{ return ScriptLocalization.Get ("ErrorMessages/LastMemberCantQuitAlliance");}}
		public static string MarchArmyCapacityReached{ get{ return ScriptLocalization.Get ("ErrorMessages/MarchArmyCapacityReached");}}
		public static string MarchPrerequisitesNotSatisfied{ get{ return ScriptLocalization.Get ("ErrorMessages/MarchPrerequisitesNotSatisfied");}}
		public static string MaxHelpReached{ get{ return ScriptLocalization.Get ("ErrorMessages/MaxHelpReached");}}
		public static string MaxLevelReached{ get{ return ScriptLocalization.Get ("ErrorMessages/MaxLevelReached");}}
		public static string NameShouldBeUnique{ get{ return ScriptLocalization.Get ("ErrorMessages/NameShouldBeUnique");}}
		public static string NoBlamedUsers{ get{ return ScriptLocalization.Get ("ErrorMessages/NoBlamedUsers");}}
		/// <summary>
		/// Building removal has two terms, NoCardDeleteBuilding here and DestroyForbidden above.
		/// </summary>
		public static string NoCardDeleteBuilding{ get{ return ScriptLocalization.Get ("ErrorMessages/NoCardDeleteBuilding");}}
		public static string NoFreeGemSlots{ get{ return ScriptLocalization.Get ("ErrorMessages/NoFreeGemSlots");}}
		public static string NoSocialLink{ get{ return ScriptLocalization.Get ("ErrorMessages/NoSocialLink");}}
		/// <summary>
		/// NotEnough terms name each short quantity separately, gold, hero energy, items, items in
		/// the alliance shop, loyalty points, materials, prestige points, resources and silver, so
		/// a caller picks the property matching the short quantity.
		/// </summary>
		public static string NotEnoughGold{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughGold");}}
		public static string NotEnoughHeroEnergy{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughHeroEnergy");}}
		public static string NotEnoughItems{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughItems");}}
		/// <summary>
		/// Alliance shop terms also include CannotAddItemsToAllianceShop,
		/// CannotBuyItemsFromAllianceShop and UserHasNoRightsToAddItemsToAllianceShop; this one's
		/// key repeats the property name exactly.
		/// </summary>
		public static string NotEnoughItemsInAlliancecShop{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughItemsInAlliancecShop");}}
		public static string NotEnoughLoyaltyPoints{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughLoyaltyPoints");}}
		public static string NotEnoughMaterials{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughMaterials");}}
		public static string NotEnoughPrestigePoints{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughPrestigePoints");}}
		public static string NotEnoughResources{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughResources");}}
		public static string NotEnoughSilver{ get{ return ScriptLocalization.Get ("ErrorMessages/NotEnoughSilver");}}
		public static string NotSupportedMethod{ get{ return ScriptLocalization.Get ("ErrorMessages/NotSupportedMethod");}}
		public static string OfferIsNotAvailable{ get{ return ScriptLocalization.Get ("ErrorMessages/OfferIsNotAvailable");}}
		public static string OperationNotAllowed{ get{ return ScriptLocalization.Get ("ErrorMessages/OperationNotAllowed");}}
		public static string OperationTimedOut{ get{ return ScriptLocalization.Get ("ErrorMessages/OperationTimedOut");}}
		/// <summary>
		/// Purchase terms are ProductAlreadyConsumed here, InvalidProductId above and
		/// OfferIsNotAvailable just before.
		/// </summary>
		public static string ProductAlreadyConsumed{ get{ return ScriptLocalization.Get ("ErrorMessages/ProductAlreadyConsumed");}}
		/// <summary>
		/// Reinforcement terms are ReinforcementIsTooHuge here, InvalidReinforcementId above and
		/// CantRecallAllyReinforcement in the Cant group.
		/// </summary>
		public static string ReinforcementIsTooHuge{ get{ return ScriptLocalization.Get ("ErrorMessages/ReinforcementIsTooHuge");}}
		public static string ReportAlreadyRead{ get{ return ScriptLocalization.Get ("ErrorMessages/ReportAlreadyRead");}}
		/// <summary>
		/// Alliance admission and submission terms are RequestedAndActualAdmissionTypesAreEqual,
		/// IncorrectAllianceSubmissionType and SubmissionRequestAlreadySent, each with its own key.
		/// </summary>
		public static string RequestedAndActualAdmissionTypesAreEqual{ get{ return ScriptLocalization.Get ("ErrorMessages/RequestedAndActualAdmissionTypesAreEqual");}}
		public static string RequirementsAreNotSatisfied{ get{ return ScriptLocalization.Get ("ErrorMessages/RequirementsAreNotSatisfied");}}
		public static string SubmissionRequestAlreadySent{ get{ return ScriptLocalization.Get ("ErrorMessages/SubmissionRequestAlreadySent");}}
		public static string SuchMarchAlreadyExists{ get{ return ScriptLocalization.Get ("ErrorMessages/SuchMarchAlreadyExists");}}
		public static string TrainQueueSizeExceeded{ get{ return ScriptLocalization.Get ("ErrorMessages/TrainQueueSizeExceeded");}}
		public static string UnfinishedDailyQuestsArePresent{ get{ return ScriptLocalization.Get ("ErrorMessages/UnfinishedDailyQuestsArePresent");}}
		/// <summary>
		/// User terms are UnknownUser, IncorrectUserId, UserAlreadyRegistered and UserIsBlocked,
		/// looked up separately.
		/// </summary>
		public static string UnknownUser{ get{ return ScriptLocalization.Get ("ErrorMessages/UnknownUser");}}
		/// <summary>
		/// Version refusals are split into API version and client version, two separate keys.
		/// </summary>
		public static string UnsupportedApiVersion{ get{ return ScriptLocalization.Get ("ErrorMessages/UnsupportedApiVersion");}}
		public static string UnsupportedClientVersion{ get{ return ScriptLocalization.Get ("ErrorMessages/UnsupportedClientVersion");}}
		public static string UserAlreadyRegistered{ get{ return ScriptLocalization.Get ("ErrorMessages/UserAlreadyRegistered");}}
		public static string UserHasNoRightsToAddItemsToAllianceShop{ get{ return ScriptLocalization.Get ("ErrorMessages/UserHasNoRightsToAddItemsToAllianceShop");}}
		public static string UserInAnotherKingdom{ get{ return ScriptLocalization.Get ("ErrorMessages/UserInAnotherKingdom");}}
		public static string UserIsBlocked{ get{ return ScriptLocalization.Get ("ErrorMessages/UserIsBlocked");}}
	}
}
}
