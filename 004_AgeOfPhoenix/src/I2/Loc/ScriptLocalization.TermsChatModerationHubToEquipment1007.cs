/*
 * Maps fixed lookup keys to C# properties so callers can ask for UI text by name instead of by
 * string literal. Each property passes one key, written as a string literal identical to the
 * property's own name, to Get and hands back its result unchanged. The properties keep no state
 * and cache nothing, so every read calls Get again and reflects whatever Get returns at that
 * moment. No property here depends on another, and they can be read in any order. The members run
 * in ordinal, case-sensitive character order of their names, so numbered keys such as hint 10 sit
 * before hint 2.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
		/// <summary>
		/// Every property in this part has the same shape: a getter with one return statement that
		/// calls Get with a constant key. There is no setter, so the text cannot be assigned
		/// through here. Nothing but the key literal differs from one property to the next.
		/// </summary>
		public static string ChatModerationHubButton_Confirm
        {
            get
            {
            	// The literal, not the property name, is what reaches Get. Renaming the property
            	// leaves the lookup unchanged, while editing the literal changes which key is
            	// requested even if the name stays the same. Whatever Get yields for a key it
            	// cannot resolve is returned as-is, with no fallback or null check added here.
            	return Get("ChatModerationHubButton_Confirm");
            }
        }
		public static string ChatModerationHubButton_Discard
        {
            get
            {
            	return Get("ChatModerationHubButton_Discard");
            }
        }
		public static string ChatModerationHubButton_GetReport
        {
            get
            {
            	return Get("ChatModerationHubButton_GetReport");
            }
        }
		public static string ChatModerationHubCriminalRating
        {
            get
            {
            	return Get("ChatModerationHubCriminalRating");
            }
        }
		public static string ChatModerationHubDetails_Archive
        {
            get
            {
            	return Get("ChatModerationHubDetails_Archive");
            }
        }
		public static string ChatModerationHubDetails_Solution
        {
            get
            {
            	return Get("ChatModerationHubDetails_Solution");
            }
        }
		public static string ChatModerationHubDetails_Title
        {
            get
            {
            	return Get("ChatModerationHubDetails_Title");
            }
        }
		public static string ChatModerationHubDetails_Unresolved
        {
            get
            {
            	return Get("ChatModerationHubDetails_Unresolved");
            }
        }
		/// <summary>
		/// ChatModerationHubReported comes before ChatModerationHub_Motivation because ordinal
		/// order puts the underscore (character code 95) after every uppercase letter (65 to 90).
		/// This order holds throughout the file, so a new member keeps the pattern only if it is
		/// placed by character code, not by dictionary order.
		/// </summary>
		public static string ChatModerationHubReported
        {
            get
            {
            	return Get("ChatModerationHubReported");
            }
        }
		/// <summary>
		/// The key mixes an underscore after "Hub" with other keys that have none. The spelling is
		/// part of the key. Calling Get with a differently joined name such as
		/// ChatModerationHubMotivation is a different request, not another way of asking for the
		/// same text.
		/// </summary>
		public static string ChatModerationHub_Motivation
        {
            get
            {
            	return Get("ChatModerationHub_Motivation");
            }
        }
		public static string ChatModerationHub_Title
        {
            get
            {
            	return Get("ChatModerationHub_Title");
            }
        }
		public static string ChatModerationLegalActions_Title
        {
            get
            {
            	return Get("ChatModerationLegalActions_Title");
            }
        }
		public static string ChatModerationMessageRemoved
        {
            get
            {
            	return Get("ChatModerationMessageRemoved");
            }
        }
		public static string ChatModerationReportButton_Desc
        {
            get
            {
            	return Get("ChatModerationReportButton_Desc");
            }
        }
		public static string ChatModerationReportDetail_Desc
        {
            get
            {
            	return Get("ChatModerationReportDetail_Desc");
            }
        }
		/// <summary>
		/// ChatModerationReportMessageText and the ChatModerationReport_ keys that follow are
		/// separate keys with no link made here. Reading one never triggers a lookup of another, so
		/// a screen that needs several of them makes one Get call per property read.
		/// </summary>
		public static string ChatModerationReportMessageText
        {
            get
            {
            	return Get("ChatModerationReportMessageText");
            }
        }
		public static string ChatModerationReport_CustomField
        {
            get
            {
            	return Get("ChatModerationReport_CustomField");
            }
        }
		public static string ChatModerationSystemReport_Desc
        {
            get
            {
            	return Get("ChatModerationSystemReport_Desc");
            }
        }
		public static string ChatModerationSystemReport_Title
        {
            get
            {
            	return Get("ChatModerationSystemReport_Title");
            }
        }
		public static string ChatModerationTitle_Rules
        {
            get
            {
            	return Get("ChatModerationTitle_Rules");
            }
        }
		public static string ChatModerationUserBannedNotif
        {
            get
            {
            	return Get("ChatModerationUserBannedNotif");
            }
        }
		public static string ChatModerationWarning_Banner
        {
            get
            {
            	return Get("ChatModerationWarning_Banner");
            }
        }
		public static string ChatModerationWarning_Title
        {
            get
            {
            	return Get("ChatModerationWarning_Title");
            }
        }
		/// <summary>
		/// The three ChatModeration_Rules keys are independent lookups. If a screen shows them one
		/// after another, any ordering or joining of header, body and bottom text happens in the
		/// caller. Nothing here concatenates them or guarantees they are read together.
		/// </summary>
		public static string ChatModeration_RulesBottom
        {
            get
            {
            	return Get("ChatModeration_RulesBottom");
            }
        }
		public static string ChatModeration_RulesHeader
        {
            get
            {
            	return Get("ChatModeration_RulesHeader");
            }
        }
		public static string ChatModeration_RulesText
        {
            get
            {
            	return Get("ChatModeration_RulesText");
            }
        }
		/// <summary>
		/// ChatRulesAcceptButton and ChatRulesDeclineButton each return only text. No choice or
		/// action is tied to them here, and reading one has no side effect beyond the Get call
		/// itself.
		/// </summary>
		public static string ChatRulesAcceptButton
        {
            get
            {
            	return Get("ChatRulesAcceptButton");
            }
        }
		public static string ChatRulesDeclineButton
        {
            get
            {
            	return Get("ChatRulesDeclineButton");
            }
        }
		public static string ChatUsersActions_Title
        {
            get
            {
            	return Get("ChatUsersActions_Title");
            }
        }
		public static string ChatUsersButtonMute_Desc
        {
            get
            {
            	return Get("ChatUsersButtonMute_Desc");
            }
        }
		public static string ChatUsersButtonReport_Desc
        {
            get
            {
            	return Get("ChatUsersButtonReport_Desc");
            }
        }
		public static string ChatUsersButton_Actions
        {
            get
            {
            	return Get("ChatUsersButton_Actions");
            }
        }
		public static string ChatUsersButton_Mute
        {
            get
            {
            	return Get("ChatUsersButton_Mute");
            }
        }
		public static string ChatUsersButton_Report
        {
            get
            {
            	return Get("ChatUsersButton_Report");
            }
        }
		public static string ChatUsersNoReports_Hint
        {
            get
            {
            	return Get("ChatUsersNoReports_Hint");
            }
        }
		/// <summary>
		/// Names such as ChatUsersReportMessageCount and ChatUsersReportsCount_Hint take no
		/// parameters, so no count reaches Get through these properties. Any number shown next to
		/// or inside the returned text has to be supplied by the caller after the string is
		/// obtained.
		/// </summary>
		public static string ChatUsersReportMessageCount
        {
            get
            {
            	return Get("ChatUsersReportMessageCount");
            }
        }
		public static string ChatUsersReport_CustomField
        {
            get
            {
            	return Get("ChatUsersReport_CustomField");
            }
        }
		public static string ChatUsersReport_Desc
        {
            get
            {
            	return Get("ChatUsersReport_Desc");
            }
        }
		public static string ChatUsersReport_Title
        {
            get
            {
            	return Get("ChatUsersReport_Title");
            }
        }
		/// <summary>
		/// ChatUsersReportsCount_Hint sits after ChatUsersReport_Title because "Report_" is
		/// compared with "Reports" at the seventh character of that word, and the underscore (95)
		/// is lower than lowercase s (115). A new key between these must follow the same
		/// character-code rule.
		/// </summary>
		public static string ChatUsersReportsCount_Hint
        {
            get
            {
            	return Get("ChatUsersReportsCount_Hint");
            }
        }
		public static string ChatUsersReportsTotal
        {
            get
            {
            	return Get("ChatUsersReportsTotal");
            }
        }
		/// <summary>
		/// The Chat_ tab keys are looked up one at a time like every other property. Nothing here
		/// lists or enumerates them, so code that builds tabs must name each property, or the key,
		/// explicitly.
		/// </summary>
		public static string Chat_ClanTab
        {
            get
            {
            	return Get("Chat_ClanTab");
            }
        }
		public static string Chat_CommonTab
        {
            get
            {
            	return Get("Chat_CommonTab");
            }
        }
		public static string Chat_NotInClan
        {
            get
            {
            	return Get("Chat_NotInClan");
            }
        }
		public static string Chat_PrivateTab
        {
            get
            {
            	return Get("Chat_PrivateTab");
            }
        }
		public static string Chat_Tab
        {
            get
            {
            	return Get("Chat_Tab");
            }
        }
		/// <summary>
		/// Chat_Today and Chat_Yesterday only fetch text. Deciding which one applies for a given
		/// date is not done here; the property returns the same lookup regardless of any date in
		/// the caller.
		/// </summary>
		public static string Chat_Today
        {
            get
            {
            	return Get("Chat_Today");
            }
        }
		public static string Chat_Yesterday
        {
            get
            {
            	return Get("Chat_Yesterday");
            }
        }
		/// <summary>
		/// The ChiefReport keys come in _Desc and _Name pairs for each event. The pairing exists
		/// only in the naming; each half is a separate Get call, and nothing checks that both keys
		/// of a pair resolve.
		/// </summary>
		public static string ChiefReport_UserExpelled_Desc
        {
            get
            {
            	return Get("ChiefReport_UserExpelled_Desc");
            }
        }
		public static string ChiefReport_UserExpelled_Name
        {
            get
            {
            	return Get("ChiefReport_UserExpelled_Name");
            }
        }
		public static string ChiefReport_UserJoined_Desc
        {
            get
            {
            	return Get("ChiefReport_UserJoined_Desc");
            }
        }
		public static string ChiefReport_UserJoined_Name
        {
            get
            {
            	return Get("ChiefReport_UserJoined_Name");
            }
        }
		public static string ChiefReport_UserLeft_Desc
        {
            get
            {
            	return Get("ChiefReport_UserLeft_Desc");
            }
        }
		public static string ChiefReport_UserLeft_Name
        {
            get
            {
            	return Get("ChiefReport_UserLeft_Name");
            }
        }
		/// <summary>
		/// Chief_Name and Chief_NameSingle are two distinct keys, and no count is passed that would
		/// pick one. The caller decides which property to read, and reading Chief_Name never falls
		/// back to Chief_NameSingle or the other way round.
		/// </summary>
		public static string Chief_Name
        {
            get
            {
            	return Get("Chief_Name");
            }
        }
		public static string Chief_NameSingle
        {
            get
            {
            	return Get("Chief_NameSingle");
            }
        }
		public static string ChooseLanguage_Hint
        {
            get
            {
            	return Get("ChooseLanguage_Hint");
            }
        }
		public static string ChooseLocationLevel
        {
            get
            {
            	return Get("ChooseLocationLevel");
            }
        }
		public static string ChooseMaterialType
        {
            get
            {
            	return Get("ChooseMaterialType");
            }
        }
		public static string ChooseMaterialType_Desc
        {
            get
            {
            	return Get("ChooseMaterialType_Desc");
            }
        }
		public static string ChooseTownLevel
        {
            get
            {
            	return Get("ChooseTownLevel");
            }
        }
		/// <summary>
		/// Citadel2_Desc comes before Citadel_Desc because the digit 2 (character code 50) is lower
		/// than the underscore (95). The digit is part of the key string and is passed to Get
		/// unchanged.
		/// </summary>
		public static string Citadel2_Desc
        {
            get
            {
            	return Get("Citadel2_Desc");
            }
        }
		public static string Citadel_Desc
        {
            get
            {
            	return Get("Citadel_Desc");
            }
        }
		public static string Citadel_Name
        {
            get
            {
            	return Get("Citadel_Name");
            }
        }
		public static string CityName_Hint
        {
            get
            {
            	return Get("CityName_Hint");
            }
        }
		/// <summary>
		/// CityName_Hint1 and CityName_Hint are separate keys. The trailing digit is not an index
		/// or a version that the code interprets; it is only more characters in the literal.
		/// </summary>
		public static string CityName_Hint1
        {
            get
            {
            	return Get("CityName_Hint1");
            }
        }
		public static string Claim
        {
            get
            {
            	return Get("Claim");
            }
        }
		public static string Clan
        {
            get
            {
            	return Get("Clan");
            }
        }
		public static string ClanExtraQuestsValue_Name
        {
            get
            {
            	return Get("ClanExtraQuestsValue_Name");
            }
        }
		public static string ClanHelpSlotsValue_Name
        {
            get
            {
            	return Get("ClanHelpSlotsValue_Name");
            }
        }
		public static string ClansmanHelpInfo
        {
            get
            {
            	return Get("ClansmanHelpInfo");
            }
        }
		public static string Close
        {
            get
            {
            	return Get("Close");
            }
        }
		public static string Closed
        {
            get
            {
            	return Get("Closed");
            }
        }
		public static string Combine
        {
            get
            {
            	return Get("Combine");
            }
        }
		public static string CombineMaterials_Hint
        {
            get
            {
            	return Get("CombineMaterials_Hint");
            }
        }
		public static string Combine_Hint
        {
            get
            {
            	return Get("Combine_Hint");
            }
        }
		/// <summary>
		/// The digits in Comment120Chars are part of the key and nothing else. No length check or
		/// truncation happens in this getter, so any limit on user input must be enforced where the
		/// input is handled.
		/// </summary>
		public static string Comment120Chars
        {
            get
            {
            	return Get("Comment120Chars");
            }
        }
		/// <summary>
		/// ConnectingHint_1 to ConnectingHint_5 are five fixed properties, with no zero entry and
		/// no array or indexer over them. Code that picks one by a run-time number cannot index
		/// into this class; it must map the number to a property itself, for example with a switch,
		/// and keep that mapping within 1 to 5.
		/// </summary>
		public static string ConnectingHint_1
        {
            get
            {
            	return Get("ConnectingHint_1");
            }
        }
		public static string ConnectingHint_2
        {
            get
            {
            	return Get("ConnectingHint_2");
            }
        }
		public static string ConnectingHint_3
        {
            get
            {
            	return Get("ConnectingHint_3");
            }
        }
		public static string ConnectingHint_4
        {
            get
            {
            	return Get("ConnectingHint_4");
            }
        }
		public static string ConnectingHint_5
        {
            get
            {
            	return Get("ConnectingHint_5");
            }
        }
		/// <summary>
		/// ConnectionProgressHint_1 to ConnectionProgressHint_15 are fifteen properties declared in
		/// ordinal order: 1, then 10 to 15, then 2 to 9. Reading them in declaration order, for
		/// example by reflection, does not give numeric order. Sorting by the parsed suffix puts
		/// them back at 1, 2, 3 and so on.
		/// </summary>
		public static string ConnectionProgressHint_1
        {
            get
            {
            	return Get("ConnectionProgressHint_1");
            }
        }
		/// <summary>
		/// ConnectionProgressHint_10 is the second member of its series in the file, right after
		/// _1, because the comparison stops at the character after "_1" and "0" is lower than
		/// end-of-string ordering only in the sense that the shorter name _1 sorts first. Code that
		/// assumes the tenth hint is tenth in declaration order will be off by eight places.
		/// </summary>
		public static string ConnectionProgressHint_10
        {
            get
            {
            	return Get("ConnectionProgressHint_10");
            }
        }
		public static string ConnectionProgressHint_11
        {
            get
            {
            	return Get("ConnectionProgressHint_11");
            }
        }
		public static string ConnectionProgressHint_12
        {
            get
            {
            	return Get("ConnectionProgressHint_12");
            }
        }
		public static string ConnectionProgressHint_13
        {
            get
            {
            	return Get("ConnectionProgressHint_13");
            }
        }
		public static string ConnectionProgressHint_14
        {
            get
            {
            	return Get("ConnectionProgressHint_14");
            }
        }
		public static string ConnectionProgressHint_15
        {
            get
            {
            	return Get("ConnectionProgressHint_15");
            }
        }
		/// <summary>
		/// ConnectionProgressHint_2 follows _15 because "2" has a higher character code than "1".
		/// The gap between _1 and _2 in the file is purely an effect of ordinal sorting; no key is
		/// missing from the 1 to 15 range.
		/// </summary>
		public static string ConnectionProgressHint_2
        {
            get
            {
            	return Get("ConnectionProgressHint_2");
            }
        }
		public static string ConnectionProgressHint_3
        {
            get
            {
            	return Get("ConnectionProgressHint_3");
            }
        }
		public static string ConnectionProgressHint_4
        {
            get
            {
            	return Get("ConnectionProgressHint_4");
            }
        }
		public static string ConnectionProgressHint_5
        {
            get
            {
            	return Get("ConnectionProgressHint_5");
            }
        }
		public static string ConnectionProgressHint_6
        {
            get
            {
            	return Get("ConnectionProgressHint_6");
            }
        }
		public static string ConnectionProgressHint_7
        {
            get
            {
            	return Get("ConnectionProgressHint_7");
            }
        }
		public static string ConnectionProgressHint_8
        {
            get
            {
            	return Get("ConnectionProgressHint_8");
            }
        }
		public static string ConnectionProgressHint_9
        {
            get
            {
            	return Get("ConnectionProgressHint_9");
            }
        }
		/// <summary>
		/// Each getter re-reads through Get, so if Get's answer changes between two reads, the
		/// second read of Construction_Tab returns the new text. A caller that stores the string
		/// once keeps the old value until it reads the property again.
		/// </summary>
		public static string Construction_Tab
        {
            get
            {
            	return Get("Construction_Tab");
            }
        }
		public static string Consumption_Stat
        {
            get
            {
            	return Get("Consumption_Stat");
            }
        }
		public static string ContactsTab
        {
            get
            {
            	return Get("ContactsTab");
            }
        }
		public static string Continue
        {
            get
            {
            	return Get("Continue");
            }
        }
		public static string ContinueActionConfirm
        {
            get
            {
            	return Get("ContinueActionConfirm");
            }
        }
		/// <summary>
		/// ConvoySpeedBonusStat and ConvoySpeedPercent_Name come before every ConvoysX key because
		/// uppercase S (83) is lower than lowercase s (115). The singular and plural prefixes
		/// therefore form two separate runs in the file.
		/// </summary>
		public static string ConvoySpeedBonusStat
        {
            get
            {
            	return Get("ConvoySpeedBonusStat");
            }
        }
		public static string ConvoySpeedPercent_Name
        {
            get
            {
            	return Get("ConvoySpeedPercent_Name");
            }
        }
		public static string ConvoysCountRatioStat
        {
            get
            {
            	return Get("ConvoysCountRatioStat");
            }
        }
		public static string ConvoysFoodSent
        {
            get
            {
            	return Get("ConvoysFoodSent");
            }
        }
		public static string ConvoysHelpReceivedStat
        {
            get
            {
            	return Get("ConvoysHelpReceivedStat");
            }
        }
		public static string ConvoysHelpSentStat
        {
            get
            {
            	return Get("ConvoysHelpSentStat");
            }
        }
		public static string ConvoysIronSent
        {
            get
            {
            	return Get("ConvoysIronSent");
            }
        }
		public static string ConvoysLumberSent
        {
            get
            {
            	return Get("ConvoysLumberSent");
            }
        }
		public static string ConvoysRateStat
        {
            get
            {
            	return Get("ConvoysRateStat");
            }
        }
		/// <summary>
		/// The key literal is passed to Get exactly as spelled, including the "Reseived" form here
		/// and in ConvoysResourcesReseivedStat. Changing the spelling in the literal changes the
		/// key requested, so the literal and the key it must match have to change together.
		/// </summary>
		public static string ConvoysReseivedStat
        {
            get
            {
            	return Get("ConvoysReseivedStat");
            }
        }
		public static string ConvoysResourcesRatioStat
        {
            get
            {
            	return Get("ConvoysResourcesRatioStat");
            }
        }
		public static string ConvoysResourcesReseivedStat
        {
            get
            {
            	return Get("ConvoysResourcesReseivedStat");
            }
        }
		public static string ConvoysResourcesSentStat
        {
            get
            {
            	return Get("ConvoysResourcesSentStat");
            }
        }
		public static string ConvoysSentStat
        {
            get
            {
            	return Get("ConvoysSentStat");
            }
        }
		public static string ConvoysSilverSent
        {
            get
            {
            	return Get("ConvoysSilverSent");
            }
        }
		public static string ConvoysStoneSent
        {
            get
            {
            	return Get("ConvoysStoneSent");
            }
        }
		/// <summary>
		/// CoordinatesWithDots sorts before Coordinates_Hint because W (87) is lower than the
		/// underscore (95). Each is a separate constant key, and no coordinate values pass through
		/// these properties.
		/// </summary>
		public static string CoordinatesWithDots
        {
            get
            {
            	return Get("CoordinatesWithDots");
            }
        }
		public static string Coordinates_Hint
        {
            get
            {
            	return Get("Coordinates_Hint");
            }
        }
		public static string CopyName_Hint
        {
            get
            {
            	return Get("CopyName_Hint");
            }
        }
		/// <summary>
		/// The Counselor group has one info key, a run of CounselorTask…_Desc keys, a title and a
		/// hint. The properties only provide names for these keys; nothing here ties a task
		/// description to any task data.
		/// </summary>
		public static string CounselorInfo_Desc
        {
            get
            {
            	return Get("CounselorInfo_Desc");
            }
        }
		public static string CounselorTaskAlliance_Desc
        {
            get
            {
            	return Get("CounselorTaskAlliance_Desc");
            }
        }
		public static string CounselorTaskArmy_Desc
        {
            get
            {
            	return Get("CounselorTaskArmy_Desc");
            }
        }
		public static string CounselorTaskBeast_Desc
        {
            get
            {
            	return Get("CounselorTaskBeast_Desc");
            }
        }
		public static string CounselorTaskBoosters_Desc
        {
            get
            {
            	return Get("CounselorTaskBoosters_Desc");
            }
        }
		public static string CounselorTaskBuilding_Desc
        {
            get
            {
            	return Get("CounselorTaskBuilding_Desc");
            }
        }
		public static string CounselorTaskForgeCombine_Desc
        {
            get
            {
            	return Get("CounselorTaskForgeCombine_Desc");
            }
        }
		public static string CounselorTaskForgeCraft_Desc
        {
            get
            {
            	return Get("CounselorTaskForgeCraft_Desc");
            }
        }
		public static string CounselorTaskHero_Desc
        {
            get
            {
            	return Get("CounselorTaskHero_Desc");
            }
        }
		public static string CounselorTaskMarches_Desc
        {
            get
            {
            	return Get("CounselorTaskMarches_Desc");
            }
        }
		public static string CounselorTaskMonsters_Desc
        {
            get
            {
            	return Get("CounselorTaskMonsters_Desc");
            }
        }
		public static string CounselorTaskResearch_Desc
        {
            get
            {
            	return Get("CounselorTaskResearch_Desc");
            }
        }
		public static string CounselorTaskTournament_Desc
        {
            get
            {
            	return Get("CounselorTaskTournament_Desc");
            }
        }
		public static string CounselorTaskWorkshopFuse_Desc
        {
            get
            {
            	return Get("CounselorTaskWorkshopFuse_Desc");
            }
        }
		public static string CounselorTaskWorkshopInsert_Desc
        {
            get
            {
            	return Get("CounselorTaskWorkshopInsert_Desc");
            }
        }
		/// <summary>
		/// CounselorTask_Title comes after CounselorTaskWorkshopInsert_Desc, and Counselor_Hint
		/// after it, because an underscore (95) is higher than any uppercase letter. So the title
		/// and hint close the block rather than open it, even though they read like headings.
		/// </summary>
		public static string CounselorTask_Title
        {
            get
            {
            	return Get("CounselorTask_Title");
            }
        }
		public static string Counselor_Hint
        {
            get
            {
            	return Get("Counselor_Hint");
            }
        }
		public static string Craft
        {
            get
            {
            	return Get("Craft");
            }
        }
		public static string CraftBundle_Title
        {
            get
            {
            	return Get("CraftBundle_Title");
            }
        }
		/// <summary>
		/// CraftEquipmentRarityChance returns only text. No rarity or chance value is computed or
		/// passed here, so any figure that appears with it comes from the caller.
		/// </summary>
		public static string CraftEquipmentRarityChance
        {
            get
            {
            	return Get("CraftEquipmentRarityChance");
            }
        }
		public static string CraftProgress
        {
            get
            {
            	return Get("CraftProgress");
            }
        }
		/// <summary>
		/// CraftQueueIsNotEmpty_Warning is placed before CraftingSpeedBonusStat because uppercase Q
		/// (81) is lower than lowercase i (105). This is character-code order, not the dictionary
		/// order a reader might expect.
		/// </summary>
		public static string CraftQueueIsNotEmpty_Warning
        {
            get
            {
            	return Get("CraftQueueIsNotEmpty_Warning");
            }
        }
		public static string CraftingSpeedBonusStat
        {
            get
            {
            	return Get("CraftingSpeedBonusStat");
            }
        }
		public static string CraftingSpeedPercent_Name
        {
            get
            {
            	return Get("CraftingSpeedPercent_Name");
            }
        }
		public static string Create
        {
            get
            {
            	return Get("Create");
            }
        }
		public static string CreateClan_Hint
        {
            get
            {
            	return Get("CreateClan_Hint");
            }
        }
		public static string Create_Hint
        {
            get
            {
            	return Get("Create_Hint");
            }
        }
		public static string Critical
        {
            get
            {
            	return Get("Critical");
            }
        }
		public static string CurrentData
        {
            get
            {
            	return Get("CurrentData");
            }
        }
		public static string CurrentInfluenceStat
        {
            get
            {
            	return Get("CurrentInfluenceStat");
            }
        }
		public static string CurrentLevel
        {
            get
            {
            	return Get("CurrentLevel");
            }
        }
		/// <summary>
		/// CurrentVIPLevel_Hint and CurrentVipLevel differ in letter case, and ordinal order puts
		/// uppercase I (73) before lowercase i (105). They are two distinct keys; case is part of
		/// the literal passed to Get, so they are not interchangeable.
		/// </summary>
		public static string CurrentVIPLevel_Hint
        {
            get
            {
            	return Get("CurrentVIPLevel_Hint");
            }
        }
		public static string CurrentVipLevel
        {
            get
            {
            	return Get("CurrentVipLevel");
            }
        }
		public static string CustomPriceText
        {
            get
            {
            	return Get("CustomPriceText");
            }
        }
		public static string CustomPriceTitle
        {
            get
            {
            	return Get("CustomPriceTitle");
            }
        }
		/// <summary>
		/// DQ_NotInClan and DQ_NotVipStatus sort before DQuests_ because the underscore (95) is
		/// lower than lowercase u (117), and the whole DQ block comes before DailyBonus because Q
		/// (81) is lower than a (97). The short prefix is used as written and is not expanded into
		/// anything else.
		/// </summary>
		public static string DQ_NotInClan
        {
            get
            {
            	return Get("DQ_NotInClan");
            }
        }
		public static string DQ_NotVipStatus
        {
            get
            {
            	return Get("DQ_NotVipStatus");
            }
        }
		/// <summary>
		/// The three DQuests_…_Tab keys each map to one property. There is no collection of tabs
		/// here, so adding a tab means adding a property and its key literal, not changing any
		/// list.
		/// </summary>
		public static string DQuests_Alliance_Tab
        {
            get
            {
            	return Get("DQuests_Alliance_Tab");
            }
        }
		public static string DQuests_Personal_Tab
        {
            get
            {
            	return Get("DQuests_Personal_Tab");
            }
        }
		public static string DQuests_Premium_Tab
        {
            get
            {
            	return Get("DQuests_Premium_Tab");
            }
        }
		public static string DailyBonusPopUp_Desc
        {
            get
            {
            	return Get("DailyBonusPopUp_Desc");
            }
        }
		public static string DailyBonusPopUp_Header
        {
            get
            {
            	return Get("DailyBonusPopUp_Header");
            }
        }
		public static string DailyBonusRewardTitle
        {
            get
            {
            	return Get("DailyBonusRewardTitle");
            }
        }
		/// <summary>
		/// DailyQuestHint1 to DailyQuestHint50 are fifty properties with no gaps and no zero. Like
		/// the connection hints, they are declared in ordinal order: 1, 10 to 19, 2, 20 to 29, and
		/// so on up to 5, 50, 6, 7, 8, 9. Nothing here selects one at random or by index.
		/// </summary>
		public static string DailyQuestHint1
        {
            get
            {
            	return Get("DailyQuestHint1");
            }
        }
		/// <summary>
		/// DailyQuestHint10 follows DailyQuestHint1 directly because "DailyQuestHint1" is a prefix
		/// of it, and a shorter prefix sorts first. The same happens for 2 and 20, 3 and 30, 4 and
		/// 40, and 5 and 50.
		/// </summary>
		public static string DailyQuestHint10
        {
            get
            {
            	return Get("DailyQuestHint10");
            }
        }
		public static string DailyQuestHint11
        {
            get
            {
            	return Get("DailyQuestHint11");
            }
        }
		public static string DailyQuestHint12
        {
            get
            {
            	return Get("DailyQuestHint12");
            }
        }
		public static string DailyQuestHint13
        {
            get
            {
            	return Get("DailyQuestHint13");
            }
        }
		public static string DailyQuestHint14
        {
            get
            {
            	return Get("DailyQuestHint14");
            }
        }
		public static string DailyQuestHint15
        {
            get
            {
            	return Get("DailyQuestHint15");
            }
        }
		public static string DailyQuestHint16
        {
            get
            {
            	return Get("DailyQuestHint16");
            }
        }
		public static string DailyQuestHint17
        {
            get
            {
            	return Get("DailyQuestHint17");
            }
        }
		public static string DailyQuestHint18
        {
            get
            {
            	return Get("DailyQuestHint18");
            }
        }
		public static string DailyQuestHint19
        {
            get
            {
            	return Get("DailyQuestHint19");
            }
        }
		/// <summary>
		/// DailyQuestHint2 sits after DailyQuestHint19. The ten keys 10 to 19 all share the prefix
		/// "1" and come first. A caller that counts properties in file order to find "hint 2" would
		/// land on the twelfth member instead of the second.
		/// </summary>
		public static string DailyQuestHint2
        {
            get
            {
            	return Get("DailyQuestHint2");
            }
        }
		public static string DailyQuestHint20
        {
            get
            {
            	return Get("DailyQuestHint20");
            }
        }
		public static string DailyQuestHint21
        {
            get
            {
            	return Get("DailyQuestHint21");
            }
        }
		public static string DailyQuestHint22
        {
            get
            {
            	return Get("DailyQuestHint22");
            }
        }
		public static string DailyQuestHint23
        {
            get
            {
            	return Get("DailyQuestHint23");
            }
        }
		public static string DailyQuestHint24
        {
            get
            {
            	return Get("DailyQuestHint24");
            }
        }
		public static string DailyQuestHint25
        {
            get
            {
            	return Get("DailyQuestHint25");
            }
        }
		public static string DailyQuestHint26
        {
            get
            {
            	return Get("DailyQuestHint26");
            }
        }
		public static string DailyQuestHint27
        {
            get
            {
            	return Get("DailyQuestHint27");
            }
        }
		public static string DailyQuestHint28
        {
            get
            {
            	return Get("DailyQuestHint28");
            }
        }
		public static string DailyQuestHint29
        {
            get
            {
            	return Get("DailyQuestHint29");
            }
        }
		public static string DailyQuestHint3
        {
            get
            {
            	return Get("DailyQuestHint3");
            }
        }
		public static string DailyQuestHint30
        {
            get
            {
            	return Get("DailyQuestHint30");
            }
        }
		public static string DailyQuestHint31
        {
            get
            {
            	return Get("DailyQuestHint31");
            }
        }
		public static string DailyQuestHint32
        {
            get
            {
            	return Get("DailyQuestHint32");
            }
        }
		public static string DailyQuestHint33
        {
            get
            {
            	return Get("DailyQuestHint33");
            }
        }
		public static string DailyQuestHint34
        {
            get
            {
            	return Get("DailyQuestHint34");
            }
        }
		public static string DailyQuestHint35
        {
            get
            {
            	return Get("DailyQuestHint35");
            }
        }
		public static string DailyQuestHint36
        {
            get
            {
            	return Get("DailyQuestHint36");
            }
        }
		public static string DailyQuestHint37
        {
            get
            {
            	return Get("DailyQuestHint37");
            }
        }
		public static string DailyQuestHint38
        {
            get
            {
            	return Get("DailyQuestHint38");
            }
        }
		public static string DailyQuestHint39
        {
            get
            {
            	return Get("DailyQuestHint39");
            }
        }
		public static string DailyQuestHint4
        {
            get
            {
            	return Get("DailyQuestHint4");
            }
        }
		public static string DailyQuestHint40
        {
            get
            {
            	return Get("DailyQuestHint40");
            }
        }
		public static string DailyQuestHint41
        {
            get
            {
            	return Get("DailyQuestHint41");
            }
        }
		public static string DailyQuestHint42
        {
            get
            {
            	return Get("DailyQuestHint42");
            }
        }
		public static string DailyQuestHint43
        {
            get
            {
            	return Get("DailyQuestHint43");
            }
        }
		public static string DailyQuestHint44
        {
            get
            {
            	return Get("DailyQuestHint44");
            }
        }
		public static string DailyQuestHint45
        {
            get
            {
            	return Get("DailyQuestHint45");
            }
        }
		public static string DailyQuestHint46
        {
            get
            {
            	return Get("DailyQuestHint46");
            }
        }
		public static string DailyQuestHint47
        {
            get
            {
            	return Get("DailyQuestHint47");
            }
        }
		public static string DailyQuestHint48
        {
            get
            {
            	return Get("DailyQuestHint48");
            }
        }
		public static string DailyQuestHint49
        {
            get
            {
            	return Get("DailyQuestHint49");
            }
        }
		public static string DailyQuestHint5
        {
            get
            {
            	return Get("DailyQuestHint5");
            }
        }
		/// <summary>
		/// DailyQuestHint50 is the only two-digit key starting with 5, so 5 and 50 stand alone
		/// before 6, 7, 8 and 9 close the series. Adding hints 51 and above would place them
		/// directly after 50, still before 6.
		/// </summary>
		public static string DailyQuestHint50
        {
            get
            {
            	return Get("DailyQuestHint50");
            }
        }
		public static string DailyQuestHint6
        {
            get
            {
            	return Get("DailyQuestHint6");
            }
        }
		public static string DailyQuestHint7
        {
            get
            {
            	return Get("DailyQuestHint7");
            }
        }
		public static string DailyQuestHint8
        {
            get
            {
            	return Get("DailyQuestHint8");
            }
        }
		public static string DailyQuestHint9
        {
            get
            {
            	return Get("DailyQuestHint9");
            }
        }
		/// <summary>
		/// The keys after the hint series, from DailyQuestListWasRefreshed to the refresh
		/// notifications, start with "DailyQuestL", "N" and "R", which sort after "H". That is why
		/// they follow all fifty hints rather than sitting among them.
		/// </summary>
		public static string DailyQuestListWasRefreshed
        {
            get
            {
            	return Get("DailyQuestListWasRefreshed");
            }
        }
		public static string DailyQuestNotification
        {
            get
            {
            	return Get("DailyQuestNotification");
            }
        }
		public static string DailyQuestNotificationInfo
        {
            get
            {
            	return Get("DailyQuestNotificationInfo");
            }
        }
		public static string DailyQuestRefreshNotification
        {
            get
            {
            	return Get("DailyQuestRefreshNotification");
            }
        }
		public static string DailyQuestRefreshNotificationInfo
        {
            get
            {
            	return Get("DailyQuestRefreshNotificationInfo");
            }
        }
		/// <summary>
		/// DataRerwrite is passed to Get exactly as spelled. It comes after
		/// DailyQuestRefreshNotificationInfo because "Dat" is higher than "Dai" at the third
		/// letter.
		/// </summary>
		public static string DataRerwrite
        {
            get
            {
            	return Get("DataRerwrite");
            }
        }
		public static string Day
        {
            get
            {
            	return Get("Day");
            }
        }
		/// <summary>
		/// DayFormat and the DayFormatLong variants take no arguments. Any placeholder in the
		/// returned text is not filled here, so the caller must format it with its own day value
		/// after the lookup.
		/// </summary>
		public static string DayFormat
        {
            get
            {
            	return Get("DayFormat");
            }
        }
		public static string DayFormatLong
        {
            get
            {
            	return Get("DayFormatLong");
            }
        }
		/// <summary>
		/// DayFormatLong, DayFormatLongFew and DayFormatLongSingle are three separate keys, and
		/// nothing here chooses among them by quantity. A caller showing a number of days must pick
		/// the property itself. If it always reads DayFormatLong, the other two are never used.
		/// </summary>
		public static string DayFormatLongFew
        {
            get
            {
            	return Get("DayFormatLongFew");
            }
        }
		public static string DayFormatLongSingle
        {
            get
            {
            	return Get("DayFormatLongSingle");
            }
        }
		public static string DefaultProvider_Name
        {
            get
            {
            	return Get("DefaultProvider_Name");
            }
        }
		/// <summary>
		/// DefenceID and the Defense keys use different spellings and are different keys. DefenceID
		/// sorts before Defender because c (99) is lower than d (100), and Defender before
		/// DefenseEspionage… because d is lower than s.
		/// </summary>
		public static string DefenceID
        {
            get
            {
            	return Get("DefenceID");
            }
        }
		public static string Defender
        {
            get
            {
            	return Get("Defender");
            }
        }
		/// <summary>
		/// The four DefenseEspionage…Stat keys and the four matching Defense…Stat keys pair up by
		/// naming only. Each is fetched separately, and the spelling "Filed" is part of both
		/// literals as written.
		/// </summary>
		public static string DefenseEspionageFiledStat
        {
            get
            {
            	return Get("DefenseEspionageFiledStat");
            }
        }
		public static string DefenseEspionageRatioStat
        {
            get
            {
            	return Get("DefenseEspionageRatioStat");
            }
        }
		public static string DefenseEspionageSuccessStat
        {
            get
            {
            	return Get("DefenseEspionageSuccessStat");
            }
        }
		public static string DefenseEspionageTotalStat
        {
            get
            {
            	return Get("DefenseEspionageTotalStat");
            }
        }
		public static string DefenseFiledStat
        {
            get
            {
            	return Get("DefenseFiledStat");
            }
        }
		public static string DefenseRatioStat
        {
            get
            {
            	return Get("DefenseRatioStat");
            }
        }
		public static string DefenseSuccessStat
        {
            get
            {
            	return Get("DefenseSuccessStat");
            }
        }
		public static string DefenseTotalStat
        {
            get
            {
            	return Get("DefenseTotalStat");
            }
        }
		/// <summary>
		/// Defense_Stat closes the Defense run because the underscore (95) sorts after every
		/// uppercase letter, so it follows DefenseTotalStat. It is independent of the …Stat keys
		/// above it despite the similar name.
		/// </summary>
		public static string Defense_Stat
        {
            get
            {
            	return Get("Defense_Stat");
            }
        }
		public static string DeleteSelected
        {
            get
            {
            	return Get("DeleteSelected");
            }
        }
		public static string DeleteWallMessageConfirm
        {
            get
            {
            	return Get("DeleteWallMessageConfirm");
            }
        }
		public static string Demon
        {
            get
            {
            	return Get("Demon");
            }
        }
		public static string Demon_Forest
        {
            get
            {
            	return Get("Demon_Forest");
            }
        }
		public static string Demon_Ice
        {
            get
            {
            	return Get("Demon_Ice");
            }
        }
		/// <summary>
		/// Demon_description uses a lowercase word after the underscore, unlike nearby keys.
		/// Lowercase d (100) sorts after uppercase I (73), so it follows Demon_Ice. The casing is
		/// part of the key passed to Get.
		/// </summary>
		public static string Demon_description
        {
            get
            {
            	return Get("Demon_description");
            }
        }
		public static string DeselectAll_Hint
        {
            get
            {
            	return Get("DeselectAll_Hint");
            }
        }
		/// <summary>
		/// Desktop_update_popup is all lowercase after its first word. It is sent to Get exactly as
		/// written, so matching another style of casing would be a different key.
		/// </summary>
		public static string Desktop_update_popup
        {
            get
            {
            	return Get("Desktop_update_popup");
            }
        }
		public static string Destroy
        {
            get
            {
            	return Get("Destroy");
            }
        }
		/// <summary>
		/// The four DestroyBuildingPopup keys besides the title come in Deconstruct and Destroy
		/// pairs with a matching …Desc each. The properties only supply text; which action a popup
		/// offers is decided elsewhere.
		/// </summary>
		public static string DestroyBuildingPopup_Deconstruct
        {
            get
            {
            	return Get("DestroyBuildingPopup_Deconstruct");
            }
        }
		public static string DestroyBuildingPopup_DeconstructDesc
        {
            get
            {
            	return Get("DestroyBuildingPopup_DeconstructDesc");
            }
        }
		public static string DestroyBuildingPopup_Destroy
        {
            get
            {
            	return Get("DestroyBuildingPopup_Destroy");
            }
        }
		public static string DestroyBuildingPopup_DestroyDesc
        {
            get
            {
            	return Get("DestroyBuildingPopup_DestroyDesc");
            }
        }
		public static string DestroyBuildingPopup_Title
        {
            get
            {
            	return Get("DestroyBuildingPopup_Title");
            }
        }
		public static string DetailInfo_Tab
        {
            get
            {
            	return Get("DetailInfo_Tab");
            }
        }
		public static string DetailsInfo
        {
            get
            {
            	return Get("DetailsInfo");
            }
        }
		/// <summary>
		/// DisbandTheAllianceTab and Dismantle sort by the fourth letter: b (98) is lower than m
		/// (109). DismantleContent then precedes DismissID because a is lower than i after "Dism".
		/// </summary>
		public static string DisbandTheAllianceTab
        {
            get
            {
            	return Get("DisbandTheAllianceTab");
            }
        }
		public static string Dismantle
        {
            get
            {
            	return Get("Dismantle");
            }
        }
		public static string DismantleContent
        {
            get
            {
            	return Get("DismantleContent");
            }
        }
		public static string DismissID
        {
            get
            {
            	return Get("DismissID");
            }
        }
		public static string DismissTroopsID
        {
            get
            {
            	return Get("DismissTroopsID");
            }
        }
		public static string Disposition
        {
            get
            {
            	return Get("Disposition");
            }
        }
		public static string Drafts_Desc
        {
            get
            {
            	return Get("Drafts_Desc");
            }
        }
		public static string Drafts_Name
        {
            get
            {
            	return Get("Drafts_Name");
            }
        }
		public static string DynamicShadows
        {
            get
            {
            	return Get("DynamicShadows");
            }
        }
		/// <summary>
		/// EconomicCategoryDescID precedes EconomicCategoryID because D (68) is lower than I (73).
		/// The trailing "ID" is just part of the key text; no numeric identifier is read or
		/// produced.
		/// </summary>
		public static string EconomicCategoryDescID
        {
            get
            {
            	return Get("EconomicCategoryDescID");
            }
        }
		public static string EconomicCategoryID
        {
            get
            {
            	return Get("EconomicCategoryID");
            }
        }
		public static string EconomyBundle_Title
        {
            get
            {
            	return Get("EconomyBundle_Title");
            }
        }
		public static string Economy_Desc
        {
            get
            {
            	return Get("Economy_Desc");
            }
        }
		public static string Economy_Name
        {
            get
            {
            	return Get("Economy_Name");
            }
        }
		public static string Edit
        {
            get
            {
            	return Get("Edit");
            }
        }
		public static string EffectiveID
        {
            get
            {
            	return Get("EffectiveID");
            }
        }
		public static string Effects
        {
            get
            {
            	return Get("Effects");
            }
        }
		public static string Empty_Hint
        {
            get
            {
            	return Get("Empty_Hint");
            }
        }
		/// <summary>
		/// The four EndedLadder keys cover category, description, name and timer, and none of them
		/// takes a time value. A timer key here yields only its text; any remaining time must be
		/// inserted by the caller.
		/// </summary>
		public static string EndedLadder_Category
        {
            get
            {
            	return Get("EndedLadder_Category");
            }
        }
		public static string EndedLadder_Desc
        {
            get
            {
            	return Get("EndedLadder_Desc");
            }
        }
		public static string EndedLadder_Name
        {
            get
            {
            	return Get("EndedLadder_Name");
            }
        }
		public static string EndedLadder_Timer
        {
            get
            {
            	return Get("EndedLadder_Timer");
            }
        }
		public static string EndsIn
        {
            get
            {
            	return Get("EndsIn");
            }
        }
		public static string EnemyEspionage_Stat
        {
            get
            {
            	return Get("EnemyEspionage_Stat");
            }
        }
		public static string EnemyTroopsKilledByAllianceReinforcements
        {
            get
            {
            	return Get("EnemyTroopsKilledByAllianceReinforcements");
            }
        }
		/// <summary>
		/// Enemys is passed to Get as spelled. It follows EnemyTroopsKilledByAllianceReinforcements
		/// because, after "Enemy", lowercase s (115) sorts above uppercase T (84).
		/// </summary>
		public static string Enemys
        {
            get
            {
            	return Get("Enemys");
            }
        }
		public static string Energy
        {
            get
            {
            	return Get("Energy");
            }
        }
		public static string Energy_Name
        {
            get
            {
            	return Get("Energy_Name");
            }
        }
		/// <summary>
		/// English_LocalName and English_Name are two separate keys. Nothing here selects between
		/// them based on the active language, so whichever one a caller reads is the one that gets
		/// looked up.
		/// </summary>
		public static string English_LocalName
        {
            get
            {
            	return Get("English_LocalName");
            }
        }
		public static string English_Name
        {
            get
            {
            	return Get("English_Name");
            }
        }
		/// <summary>
		/// Ensign_Name and Ensign_NameSingle repeat the Chief_Name pattern: two keys, no count
		/// argument and no automatic choice. The caller must read the form it needs.
		/// </summary>
		public static string Ensign_Name
        {
            get
            {
            	return Get("Ensign_Name");
            }
        }
		public static string Ensign_NameSingle
        {
            get
            {
            	return Get("Ensign_NameSingle");
            }
        }
		public static string EnterNewName
        {
            get
            {
            	return Get("EnterNewName");
            }
        }
		public static string EnterTheText_Hint
        {
            get
            {
            	return Get("EnterTheText_Hint");
            }
        }
		/// <summary>
		/// EquipWhenHeroOnAMarchContent comes before the Equipment series because uppercase W (87)
		/// is lower than lowercase m (109) after "Equip". The property returns text only and checks
		/// no hero or march state.
		/// </summary>
		public static string EquipItem
        {
            get
            {
            	return Get("EquipItem");
            }
        }
		public static string EquipWhenHeroOnAMarchContent
        {
            get
            {
            	return Get("EquipWhenHeroOnAMarchContent");
            }
        }
		/// <summary>
		/// Equipment1001 to Equipment1007 each have a _Desc and a _Name key, fourteen properties in
		/// all, with _Desc before _Name since D is lower than N. The numbers are part of each
		/// literal, and no property builds a key from an item number.
		/// </summary>
		public static string Equipment1001_Desc
        {
            get
            {
            	return Get("Equipment1001_Desc");
            }
        }
		public static string Equipment1001_Name
        {
            get
            {
            	return Get("Equipment1001_Name");
            }
        }
		public static string Equipment1002_Desc
        {
            get
            {
            	return Get("Equipment1002_Desc");
            }
        }
		public static string Equipment1002_Name
        {
            get
            {
            	return Get("Equipment1002_Name");
            }
        }
		public static string Equipment1003_Desc
        {
            get
            {
            	return Get("Equipment1003_Desc");
            }
        }
		public static string Equipment1003_Name
        {
            get
            {
            	return Get("Equipment1003_Name");
            }
        }
		public static string Equipment1004_Desc
        {
            get
            {
            	return Get("Equipment1004_Desc");
            }
        }
		public static string Equipment1004_Name
        {
            get
            {
            	return Get("Equipment1004_Name");
            }
        }
		public static string Equipment1005_Desc
        {
            get
            {
            	return Get("Equipment1005_Desc");
            }
        }
		public static string Equipment1005_Name
        {
            get
            {
            	return Get("Equipment1005_Name");
            }
        }
		public static string Equipment1006_Desc
        {
            get
            {
            	return Get("Equipment1006_Desc");
            }
        }
		public static string Equipment1006_Name
        {
            get
            {
            	return Get("Equipment1006_Name");
            }
        }
		public static string Equipment1007_Desc
        {
            get
            {
            	return Get("Equipment1007_Desc");
            }
        }
		/// <summary>
		/// Equipment1007_Name is the last member in this part, so the series stops at 1007 here.
		/// Reading an item number above that through a property needs a member that exists in some
		/// part of the class, or the build fails.
		/// </summary>
		public static string Equipment1007_Name
        {
            get
            {
            	return Get("Equipment1007_Name");
            }
        }
    }
}
