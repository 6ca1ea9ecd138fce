/*
 * Exposes a run of read-only static string properties on I2.Loc.ScriptLocalization, one per
 * localization key from Kingdom4_Name through MiniMapSortingSatellites. Each getter passes a
 * hard-coded string literal to Get and returns Get's result unchanged, and in every case shown
 * that literal is exactly the property's own name. No getter caches, formats or checks anything,
 * so each read calls Get again. The properties hold no state and need no call order. Entries are
 * listed in ordinal (character-code) order of their keys, which is why digits, capitals,
 * underscores and lower-case letters sort the way they do below.
 */
namespace I2.Loc {
  public static partial class ScriptLocalization {
    /// <summary>
    /// Kingdom4_Name through Kingdom9_Name are six separate literals, not one indexed lookup. No
    /// member here takes a number, so the name for kingdom 7 comes from reading Kingdom7_Name. Each
    /// further kingdom needs its own property whose string matches its key text exactly.
    /// </summary>
    public static string Kingdom4_Name { get { return Get("Kingdom4_Name"); } }
    public static string Kingdom5_Name { get { return Get("Kingdom5_Name"); } }
    public static string Kingdom6_Name { get { return Get("Kingdom6_Name"); } }
    public static string Kingdom7_Name { get { return Get("Kingdom7_Name"); } }
    public static string Kingdom8_Name { get { return Get("Kingdom8_Name"); } }
    public static string Kingdom9_Name { get { return Get("Kingdom9_Name"); } }
    /// <summary>
    /// The key text here is spelled exactly as the property is. Only the literal decides what Get
    /// receives, so renaming the property alone leaves the requested key unchanged. Editing the
    /// literal alone changes which key is looked up, even if the property name stays the same.
    /// </summary>
    public static string KingdomAvgInfuenceHint { get { return Get("KingdomAvgInfuenceHint"); } }
    /// <summary>
    /// These getters only return text and test no condition. Nothing here decides whether a kingdom
    /// can migrate or which hint applies; a caller picks the property and gets back whatever Get
    /// returns for that key.
    /// </summary>
    public static string KingdomCantMigrateReasonHint { get { return Get("KingdomCantMigrateReasonHint"); } }
    public static string KingdomCreationHint { get { return Get("KingdomCreationHint"); } }
    /// <summary>
    /// Keys ending in _Name are ordinary keys like the rest. The getter does not split the name
    /// from the suffix, so Get receives the whole string "KingdomEventProvider_Name" in one piece.
    /// </summary>
    public static string KingdomEventProvider_Name { get { return Get("KingdomEventProvider_Name"); } }
    public static string KingdomMoveToHint { get { return Get("KingdomMoveToHint"); } }
    public static string KingdomParticipantKind_Name { get { return Get("KingdomParticipantKind_Name"); } }
    public static string KingdomPopulationHint { get { return Get("KingdomPopulationHint"); } }
    /// <summary>
    /// KingdomRelocationCard and KingdomRelocationOwnKingdom come before the KingdomRelocation_
    /// entries. After the shared prefix, 'C' (67) and 'O' (79) both have lower character codes than
    /// '_' (95).
    /// </summary>
    public static string KingdomRelocationCard { get { return Get("KingdomRelocationCard"); } }
    public static string KingdomRelocationOwnKingdom { get { return Get("KingdomRelocationOwnKingdom"); } }
    /// <summary>
    /// The six KingdomRelocation_ reason keys are independent getters with no shared logic. Showing
    /// several reasons at once means reading several properties. Adding a new reason means adding a
    /// new getter with a literal that matches its name.
    /// </summary>
    public static string KingdomRelocation_InfluenceTooHighReason { get { return Get("KingdomRelocation_InfluenceTooHighReason"); } }
    public static string KingdomRelocation_KingdomFullReason { get { return Get("KingdomRelocation_KingdomFullReason"); } }
    public static string KingdomRelocation_KingdomTooYoung { get { return Get("KingdomRelocation_KingdomTooYoung"); } }
    public static string KingdomRelocation_MarchesPresentReason { get { return Get("KingdomRelocation_MarchesPresentReason"); } }
    public static string KingdomRelocation_NoTeleportCardReason { get { return Get("KingdomRelocation_NoTeleportCardReason"); } }
    public static string KingdomRelocation_RecentlyMovedReason { get { return Get("KingdomRelocation_RecentlyMovedReason"); } }
    public static string KingdomTopAllianceHint { get { return Get("KingdomTopAllianceHint"); } }
    /// <summary>
    /// KingdomsListTab follows KingdomTopAllianceHint because ordering is by character code, not
    /// alphabetical ignoring case. Lower-case 's' (115) sorts after upper-case 'T' (84), so a
    /// case-insensitive sort would place it earlier.
    /// </summary>
    public static string KingdomsListTab { get { return Get("KingdomsListTab"); } }
    /// <summary>
    /// Knife1 to Knife6 each have a _Desc key and a _Name key. _Desc comes first in each pair
    /// because 'D' (68) sorts before 'N' (78). The two getters for one knife are not linked, so
    /// each key must exist on its own.
    /// </summary>
    public static string Knife1_Desc { get { return Get("Knife1_Desc"); } }
    public static string Knife1_Name { get { return Get("Knife1_Name"); } }
    public static string Knife2_Desc { get { return Get("Knife2_Desc"); } }
    public static string Knife2_Name { get { return Get("Knife2_Name"); } }
    public static string Knife3_Desc { get { return Get("Knife3_Desc"); } }
    public static string Knife3_Name { get { return Get("Knife3_Name"); } }
    public static string Knife4_Desc { get { return Get("Knife4_Desc"); } }
    public static string Knife4_Name { get { return Get("Knife4_Name"); } }
    public static string Knife5_Desc { get { return Get("Knife5_Desc"); } }
    public static string Knife5_Name { get { return Get("Knife5_Name"); } }
    public static string Knife6_Desc { get { return Get("Knife6_Desc"); } }
    public static string Knife6_Name { get { return Get("Knife6_Name"); } }
    /// <summary>
    /// KnowldgeUpgradeSpeedBonusStat comes before KnowledgeInflunceStat. The two share "Knowl" and
    /// then differ at 'd' (100) versus 'e' (101). Both literals are passed exactly as spelled here.
    /// </summary>
    public static string KnowldgeUpgradeSpeedBonusStat { get { return Get("KnowldgeUpgradeSpeedBonusStat"); } }
    public static string KnowledgeInflunceStat { get { return Get("KnowledgeInflunceStat"); } }
    /// <summary>
    /// Knowledge_Stat follows KnowledgeInflunceStat because 'I' (73) sorts before '_' (95).
    /// Knowledge_Stat and Knowledge_Tab are separate keys even though they share a prefix.
    /// </summary>
    public static string Knowledge_Stat { get { return Get("Knowledge_Stat"); } }
    public static string Knowledge_Tab { get { return Get("Knowledge_Tab"); } }
    /// <summary>
    /// Korean_LocalName and Korean_Name are two distinct keys. The getters do not relate or combine
    /// them, so each returns only its own term.
    /// </summary>
    public static string Korean_LocalName { get { return Get("Korean_LocalName"); } }
    public static string Korean_Name { get { return Get("Korean_Name"); } }
    /// <summary>
    /// LadderAllianceShortDescription comes before LadderAlliance_Notif because 'S' (83) sorts
    /// before '_' (95). Each Ladder key is read independently, and none of these getters looks at
    /// alliance membership.
    /// </summary>
    public static string LadderAllianceShortDescription { get { return Get("LadderAllianceShortDescription"); } }
    public static string LadderAlliance_Notif { get { return Get("LadderAlliance_Notif"); } }
    public static string LadderPersonal_Notif { get { return Get("LadderPersonal_Notif"); } }
    public static string LadderWinReportKind_Desc { get { return Get("LadderWinReportKind_Desc"); } }
    public static string LadderWinReportKind_Name { get { return Get("LadderWinReportKind_Name"); } }
    public static string LadderYouAreNotInAlliance { get { return Get("LadderYouAreNotInAlliance"); } }
    /// <summary>
    /// LandmarkAlreadyExists comes before LandmarksLimitReached because 'A' (65) sorts before 's'
    /// (115). Both getters only supply text and count or compare no landmarks.
    /// </summary>
    public static string LandmarkAlreadyExists { get { return Get("LandmarkAlreadyExists"); } }
    public static string LandmarksLimitReached { get { return Get("LandmarksLimitReached"); } }
    /// <summary>
    /// Language is a single-word key. Inside ScriptLocalization, the bare identifier Language
    /// refers to this property, so a member of the same name declared in the class would clash with
    /// it.
    /// </summary>
    public static string Language { get { return Get("Language"); } }
    public static string LanguageChatName { get { return Get("LanguageChatName"); } }
    public static string LanguagePanel_Hint { get { return Get("LanguagePanel_Hint"); } }
    public static string LastActivityTime { get { return Get("LastActivityTime"); } }
    public static string LeaderName { get { return Get("LeaderName"); } }
    /// <summary>
    /// Leader_Disband_Alliance and Leader_Disband_Alliance_Confirm are separate keys. A longer key
    /// that starts with a shorter one is a distinct term to Get, and the shorter one sorts first.
    /// </summary>
    public static string Leader_Disband_Alliance { get { return Get("Leader_Disband_Alliance"); } }
    public static string Leader_Disband_Alliance_Confirm { get { return Get("Leader_Disband_Alliance_Confirm"); } }
    public static string Leader_Quit_Alliance_TransferPower { get { return Get("Leader_Quit_Alliance_TransferPower"); } }
    /// <summary>
    /// League1 to League6 are followed by Leagues because 's' (115) sorts after every digit
    /// (48–57). Each league number is a fixed property; no getter builds the key from a number.
    /// </summary>
    public static string League1 { get { return Get("League1"); } }
    public static string League2 { get { return Get("League2"); } }
    public static string League3 { get { return Get("League3"); } }
    public static string League4 { get { return Get("League4"); } }
    public static string League5 { get { return Get("League5"); } }
    public static string League6 { get { return Get("League6"); } }
    public static string Leagues { get { return Get("Leagues"); } }
    /// <summary>
    /// The getters in the Level group take no arguments, so any placeholders their text may hold
    /// are not filled in here. Get's result is returned as is, and any substitution has to happen
    /// in the caller.
    /// </summary>
    public static string Level { get { return Get("Level"); } }
    public static string LevelOfMax { get { return Get("LevelOfMax"); } }
    public static string LevelRange { get { return Get("LevelRange"); } }
    public static string LevelSlashMax { get { return Get("LevelSlashMax"); } }
    public static string LevelValue { get { return Get("LevelValue"); } }
    public static string LevelWithNum { get { return Get("LevelWithNum"); } }
    /// <summary>
    /// Level_Hint and Level_Stat come after LevelWithNum because '_' (95) has a higher code than
    /// 'W' (87). Level and Lvl are separate keys, and neither getter falls back to the other.
    /// </summary>
    public static string Level_Hint { get { return Get("Level_Hint"); } }
    public static string Level_Stat { get { return Get("Level_Stat"); } }
    /// <summary>
    /// Lich_description comes after Lich_Forest because lower-case 'd' (100) sorts after 'F' (70).
    /// Each Lich variant is its own key, and the plain Lich getter is not used for the variants.
    /// </summary>
    public static string Lich { get { return Get("Lich"); } }
    public static string Lich_Desert { get { return Get("Lich_Desert"); } }
    public static string Lich_Forest { get { return Get("Lich_Forest"); } }
    public static string Lich_description { get { return Get("Lich_description"); } }
    /// <summary>
    /// LimboPlayerAway_Text is read like every other term. The _Text suffix is just part of the
    /// literal and has no special meaning to the getter.
    /// </summary>
    public static string LimboPlayerAway_Text { get { return Get("LimboPlayerAway_Text"); } }
    /// <summary>
    /// Link and Link_Restore are independent keys. The shorter one sorts first because a string
    /// that is a prefix of another has the lower ordinal order.
    /// </summary>
    public static string Link { get { return Get("Link"); } }
    public static string Link_Restore { get { return Get("Link_Restore"); } }
    public static string ListWillBeRefreshed { get { return Get("ListWillBeRefreshed"); } }
    /// <summary>
    /// LoadMore comes before LoadingInProgress because upper-case 'M' (77) sorts before lower-case
    /// 'i' (105) at the fifth character.
    /// </summary>
    public static string LoadMore { get { return Get("LoadMore"); } }
    public static string LoadingInProgress { get { return Get("LoadingInProgress"); } }
    public static string LocationType { get { return Get("LocationType"); } }
    public static string LogInKey { get { return Get("LogInKey"); } }
    /// <summary>
    /// Loot comes first in the Loot group because it is a prefix of every Loot101... key, and a
    /// prefix sorts before the longer strings that start with it.
    /// </summary>
    public static string Loot { get { return Get("Loot"); } }
    /// <summary>
    /// Loot101165 through Loot101181 make up 17 ids and 34 getters, each id with a _Desc and a
    /// _Name. The digits are only text inside the literal and are never parsed, so the number in
    /// the property name and the number in the string must match by hand.
    /// </summary>
    public static string Loot101165_Desc { get { return Get("Loot101165_Desc"); } }
    public static string Loot101165_Name { get { return Get("Loot101165_Name"); } }
    public static string Loot101166_Desc { get { return Get("Loot101166_Desc"); } }
    public static string Loot101166_Name { get { return Get("Loot101166_Name"); } }
    public static string Loot101167_Desc { get { return Get("Loot101167_Desc"); } }
    public static string Loot101167_Name { get { return Get("Loot101167_Name"); } }
    public static string Loot101168_Desc { get { return Get("Loot101168_Desc"); } }
    public static string Loot101168_Name { get { return Get("Loot101168_Name"); } }
    public static string Loot101169_Desc { get { return Get("Loot101169_Desc"); } }
    public static string Loot101169_Name { get { return Get("Loot101169_Name"); } }
    public static string Loot101170_Desc { get { return Get("Loot101170_Desc"); } }
    public static string Loot101170_Name { get { return Get("Loot101170_Name"); } }
    public static string Loot101171_Desc { get { return Get("Loot101171_Desc"); } }
    public static string Loot101171_Name { get { return Get("Loot101171_Name"); } }
    public static string Loot101172_Desc { get { return Get("Loot101172_Desc"); } }
    public static string Loot101172_Name { get { return Get("Loot101172_Name"); } }
    public static string Loot101173_Desc { get { return Get("Loot101173_Desc"); } }
    public static string Loot101173_Name { get { return Get("Loot101173_Name"); } }
    public static string Loot101174_Desc { get { return Get("Loot101174_Desc"); } }
    public static string Loot101174_Name { get { return Get("Loot101174_Name"); } }
    public static string Loot101175_Desc { get { return Get("Loot101175_Desc"); } }
    public static string Loot101175_Name { get { return Get("Loot101175_Name"); } }
    public static string Loot101176_Desc { get { return Get("Loot101176_Desc"); } }
    public static string Loot101176_Name { get { return Get("Loot101176_Name"); } }
    public static string Loot101177_Desc { get { return Get("Loot101177_Desc"); } }
    public static string Loot101177_Name { get { return Get("Loot101177_Name"); } }
    public static string Loot101178_Desc { get { return Get("Loot101178_Desc"); } }
    public static string Loot101178_Name { get { return Get("Loot101178_Name"); } }
    public static string Loot101179_Desc { get { return Get("Loot101179_Desc"); } }
    public static string Loot101179_Name { get { return Get("Loot101179_Name"); } }
    public static string Loot101180_Desc { get { return Get("Loot101180_Desc"); } }
    public static string Loot101180_Name { get { return Get("Loot101180_Name"); } }
    public static string Loot101181_Desc { get { return Get("Loot101181_Desc"); } }
    public static string Loot101181_Name { get { return Get("Loot101181_Name"); } }
    /// <summary>
    /// Loot101668 through Loot101687 make up 20 ids that use lower-case _desc and _name. Get
    /// receives these literals with that exact casing, which differs from the capitalised
    /// Loot101165 set. Keep the case as written, since the literal is the only key passed.
    /// </summary>
    public static string Loot101668_desc { get { return Get("Loot101668_desc"); } }
    public static string Loot101668_name { get { return Get("Loot101668_name"); } }
    public static string Loot101669_desc { get { return Get("Loot101669_desc"); } }
    public static string Loot101669_name { get { return Get("Loot101669_name"); } }
    public static string Loot101670_desc { get { return Get("Loot101670_desc"); } }
    public static string Loot101670_name { get { return Get("Loot101670_name"); } }
    public static string Loot101671_desc { get { return Get("Loot101671_desc"); } }
    public static string Loot101671_name { get { return Get("Loot101671_name"); } }
    public static string Loot101672_desc { get { return Get("Loot101672_desc"); } }
    public static string Loot101672_name { get { return Get("Loot101672_name"); } }
    public static string Loot101673_desc { get { return Get("Loot101673_desc"); } }
    public static string Loot101673_name { get { return Get("Loot101673_name"); } }
    public static string Loot101674_desc { get { return Get("Loot101674_desc"); } }
    public static string Loot101674_name { get { return Get("Loot101674_name"); } }
    public static string Loot101675_desc { get { return Get("Loot101675_desc"); } }
    public static string Loot101675_name { get { return Get("Loot101675_name"); } }
    public static string Loot101676_desc { get { return Get("Loot101676_desc"); } }
    public static string Loot101676_name { get { return Get("Loot101676_name"); } }
    public static string Loot101677_desc { get { return Get("Loot101677_desc"); } }
    public static string Loot101677_name { get { return Get("Loot101677_name"); } }
    public static string Loot101678_desc { get { return Get("Loot101678_desc"); } }
    public static string Loot101678_name { get { return Get("Loot101678_name"); } }
    public static string Loot101679_desc { get { return Get("Loot101679_desc"); } }
    public static string Loot101679_name { get { return Get("Loot101679_name"); } }
    public static string Loot101680_desc { get { return Get("Loot101680_desc"); } }
    public static string Loot101680_name { get { return Get("Loot101680_name"); } }
    public static string Loot101681_desc { get { return Get("Loot101681_desc"); } }
    public static string Loot101681_name { get { return Get("Loot101681_name"); } }
    public static string Loot101682_desc { get { return Get("Loot101682_desc"); } }
    public static string Loot101682_name { get { return Get("Loot101682_name"); } }
    public static string Loot101683_desc { get { return Get("Loot101683_desc"); } }
    public static string Loot101683_name { get { return Get("Loot101683_name"); } }
    public static string Loot101684_desc { get { return Get("Loot101684_desc"); } }
    public static string Loot101684_name { get { return Get("Loot101684_name"); } }
    public static string Loot101685_desc { get { return Get("Loot101685_desc"); } }
    public static string Loot101685_name { get { return Get("Loot101685_name"); } }
    public static string Loot101686_desc { get { return Get("Loot101686_desc"); } }
    public static string Loot101686_name { get { return Get("Loot101686_name"); } }
    public static string Loot101687_desc { get { return Get("Loot101687_desc"); } }
    public static string Loot101687_name { get { return Get("Loot101687_name"); } }
    /// <summary>
    /// Loss and Losses are two different keys. Nothing here picks a singular or plural form from a
    /// count; a caller chooses which property to read.
    /// </summary>
    public static string Loss { get { return Get("Loss"); } }
    public static string Losses { get { return Get("Losses"); } }
    public static string LoyaltyPoints_Name { get { return Get("LoyaltyPoints_Name"); } }
    /// <summary>
    /// LumberjacksShed_Name comes before Lumbert_Stat because 'j' (106) sorts before 't' (116)
    /// after "Lumber". Both literals are passed exactly as spelled here.
    /// </summary>
    public static string LumberjacksShed_Name { get { return Get("LumberjacksShed_Name"); } }
    public static string Lumbert_Stat { get { return Get("Lumbert_Stat"); } }
    public static string Lvl { get { return Get("Lvl"); } }
    /// <summary>
    /// The Mail keys each map to one fixed string. MailBodyDefaultText is returned as a plain
    /// value, and nothing here writes it into a mail body.
    /// </summary>
    public static string Mail { get { return Get("Mail"); } }
    public static string MailBlacklistTab { get { return Get("MailBlacklistTab"); } }
    public static string MailBodyDefaultText { get { return Get("MailBodyDefaultText"); } }
    public static string MailButton_Name { get { return Get("MailButton_Name"); } }
    public static string MailConversationTab { get { return Get("MailConversationTab"); } }
    public static string MailFavoritesTab { get { return Get("MailFavoritesTab"); } }
    /// <summary>
    /// Main and Main_Name are separate keys. The MaintenanceCompensationChest_Text entry follows
    /// Main_Name because '_' (95) sorts before 't' (116) at the fifth character.
    /// </summary>
    public static string Main { get { return Get("Main"); } }
    public static string Main_Name { get { return Get("Main_Name"); } }
    public static string MaintenanceCompensationChest_Text { get { return Get("MaintenanceCompensationChest_Text"); } }
    public static string MaintenanceDesc { get { return Get("MaintenanceDesc"); } }
    /// <summary>
    /// MaintenanceTimer passes no time value. Any countdown has to be combined with the returned
    /// text by the caller.
    /// </summary>
    public static string MaintenanceTimer { get { return Get("MaintenanceTimer"); } }
    public static string MaintenanceTitle { get { return Get("MaintenanceTitle"); } }
    /// <summary>
    /// ManualAllieneceBanner_Hint comes before Manual_Hint because 'A' (65) sorts before '_' (95).
    /// Its literal is spelled exactly as the property is.
    /// </summary>
    public static string ManualAllieneceBanner_Hint { get { return Get("ManualAllieneceBanner_Hint"); } }
    public static string Manual_Hint { get { return Get("Manual_Hint"); } }
    /// <summary>
    /// This five-key set consists of Event_Desc, _CategoryDesc, _Desc, _Desc1 and _Name.
    /// PercentEvent_Desc comes first because 'E' (69) sorts before '_' (95). _Desc and _Desc1 are
    /// separate keys, not one term with a variant.
    /// </summary>
    public static string MarchCapacityPercentEvent_Desc { get { return Get("MarchCapacityPercentEvent_Desc"); } }
    public static string MarchCapacityPercent_CategoryDesc { get { return Get("MarchCapacityPercent_CategoryDesc"); } }
    public static string MarchCapacityPercent_Desc { get { return Get("MarchCapacityPercent_Desc"); } }
    public static string MarchCapacityPercent_Desc1 { get { return Get("MarchCapacityPercent_Desc1"); } }
    public static string MarchCapacityPercent_Name { get { return Get("MarchCapacityPercent_Name"); } }
    /// <summary>
    /// The lower-case _caption and _description suffixes are passed as written. They sort after
    /// MarchCapacityPercent_Name because 'R' (82) sorts after 'P' (80).
    /// </summary>
    public static string MarchCapacityReached_caption { get { return Get("MarchCapacityReached_caption"); } }
    public static string MarchCapacityReached_description { get { return Get("MarchCapacityReached_description"); } }
    public static string MarchCapacityValue_Name { get { return Get("MarchCapacityValue_Name"); } }
    public static string MarchInfo { get { return Get("MarchInfo"); } }
    public static string MarchLimitHint { get { return Get("MarchLimitHint"); } }
    public static string MarchLimitReached { get { return Get("MarchLimitReached"); } }
    public static string MarchMismatch { get { return Get("MarchMismatch"); } }
    public static string MarchPurposeMismatchKind { get { return Get("MarchPurposeMismatchKind"); } }
    public static string MarchRemainTime { get { return Get("MarchRemainTime"); } }
    /// <summary>
    /// MarchSpeedPercent repeats the MarchCapacityPercent suffix pattern key for key. Adding a
    /// suffix to one set does not add it to the other, because each getter stands alone.
    /// </summary>
    public static string MarchSpeedPercentEvent_Desc { get { return Get("MarchSpeedPercentEvent_Desc"); } }
    public static string MarchSpeedPercent_CategoryDesc { get { return Get("MarchSpeedPercent_CategoryDesc"); } }
    public static string MarchSpeedPercent_Desc { get { return Get("MarchSpeedPercent_Desc"); } }
    public static string MarchSpeedPercent_Desc1 { get { return Get("MarchSpeedPercent_Desc1"); } }
    public static string MarchSpeedPercent_Name { get { return Get("MarchSpeedPercent_Name"); } }
    /// <summary>
    /// The three MarchState keys are fixed strings. Nothing here maps a march's state to one of
    /// them; callers pick the property.
    /// </summary>
    public static string MarchStateGathering { get { return Get("MarchStateGathering"); } }
    public static string MarchStateMovingBackward { get { return Get("MarchStateMovingBackward"); } }
    public static string MarchStateMovingForward { get { return Get("MarchStateMovingForward"); } }
    /// <summary>
    /// MarchTime_Hint comes before Marches because upper-case 'T' (84) sorts before lower-case 'e'
    /// (101). Marches_Tab comes after MarchesNumberValue_Name because 'N' (78) sorts before '_'
    /// (95).
    /// </summary>
    public static string MarchTime_Hint { get { return Get("MarchTime_Hint"); } }
    public static string Marches { get { return Get("Marches"); } }
    public static string MarchesNumberValue_Name { get { return Get("MarchesNumberValue_Name"); } }
    public static string Marches_Tab { get { return Get("Marches_Tab"); } }
    public static string Markers { get { return Get("Markers"); } }
    /// <summary>
    /// Market2_Desc starts the Market group because the digit '2' (50) sorts before any letter or
    /// underscore.
    /// </summary>
    public static string Market2_Desc { get { return Get("Market2_Desc"); } }
    public static string MarketRate { get { return Get("MarketRate"); } }
    public static string MarketRenderAid { get { return Get("MarketRenderAid"); } }
    public static string MarketToBeSent { get { return Get("MarketToBeSent"); } }
    public static string MarketTotalSelected { get { return Get("MarketTotalSelected"); } }
    public static string MarketTravelTime { get { return Get("MarketTravelTime"); } }
    /// <summary>
    /// Market_Desc comes after MarketYouSendResources because '_' (95) is above 'Y' (89).
    /// Market_NotInAlliance still precedes MarketingTitle_Attack because '_' sorts below 'i' (105).
    /// </summary>
    public static string MarketYouSendResources { get { return Get("MarketYouSendResources"); } }
    public static string Market_Desc { get { return Get("Market_Desc"); } }
    public static string Market_Name { get { return Get("Market_Name"); } }
    public static string Market_NotInAlliance { get { return Get("Market_NotInAlliance"); } }
    /// <summary>
    /// The five MarketingTitle keys differ only in their suffix. Each is a separate getter, and no
    /// key is built from a suffix at runtime.
    /// </summary>
    public static string MarketingTitle_Attack { get { return Get("MarketingTitle_Attack"); } }
    public static string MarketingTitle_Build { get { return Get("MarketingTitle_Build"); } }
    public static string MarketingTitle_Defend { get { return Get("MarketingTitle_Defend"); } }
    public static string MarketingTitle_Hunt { get { return Get("MarketingTitle_Hunt"); } }
    public static string MarketingTitle_Rule { get { return Get("MarketingTitle_Rule"); } }
    /// <summary>
    /// Material1 through Material40 make up 80 getters, one _Desc and one _Name per id. In ordinal
    /// order Material10 comes first, and Material1_Desc lands after Material19_Name because '9'
    /// (57) sorts before '_' (95).
    /// </summary>
    public static string Material10_Desc { get { return Get("Material10_Desc"); } }
    public static string Material10_Name { get { return Get("Material10_Name"); } }
    public static string Material11_Desc { get { return Get("Material11_Desc"); } }
    public static string Material11_Name { get { return Get("Material11_Name"); } }
    public static string Material12_Desc { get { return Get("Material12_Desc"); } }
    public static string Material12_Name { get { return Get("Material12_Name"); } }
    public static string Material13_Desc { get { return Get("Material13_Desc"); } }
    public static string Material13_Name { get { return Get("Material13_Name"); } }
    public static string Material14_Desc { get { return Get("Material14_Desc"); } }
    public static string Material14_Name { get { return Get("Material14_Name"); } }
    public static string Material15_Desc { get { return Get("Material15_Desc"); } }
    public static string Material15_Name { get { return Get("Material15_Name"); } }
    public static string Material16_Desc { get { return Get("Material16_Desc"); } }
    public static string Material16_Name { get { return Get("Material16_Name"); } }
    public static string Material17_Desc { get { return Get("Material17_Desc"); } }
    public static string Material17_Name { get { return Get("Material17_Name"); } }
    public static string Material18_Desc { get { return Get("Material18_Desc"); } }
    public static string Material18_Name { get { return Get("Material18_Name"); } }
    public static string Material19_Desc { get { return Get("Material19_Desc"); } }
    public static string Material19_Name { get { return Get("Material19_Name"); } }
    /// <summary>
    /// Material1 sits here, between Material19 and Material20, rather than at the top, because of
    /// the '9' versus '_' rule. Material2 likewise follows Material29, and Material3 follows
    /// Material39.
    /// </summary>
    public static string Material1_Desc { get { return Get("Material1_Desc"); } }
    public static string Material1_Name { get { return Get("Material1_Name"); } }
    public static string Material20_Desc { get { return Get("Material20_Desc"); } }
    public static string Material20_Name { get { return Get("Material20_Name"); } }
    public static string Material21_Desc { get { return Get("Material21_Desc"); } }
    public static string Material21_Name { get { return Get("Material21_Name"); } }
    public static string Material22_Desc { get { return Get("Material22_Desc"); } }
    public static string Material22_Name { get { return Get("Material22_Name"); } }
    public static string Material23_Desc { get { return Get("Material23_Desc"); } }
    public static string Material23_Name { get { return Get("Material23_Name"); } }
    public static string Material24_Desc { get { return Get("Material24_Desc"); } }
    public static string Material24_Name { get { return Get("Material24_Name"); } }
    public static string Material25_Desc { get { return Get("Material25_Desc"); } }
    public static string Material25_Name { get { return Get("Material25_Name"); } }
    public static string Material26_Desc { get { return Get("Material26_Desc"); } }
    public static string Material26_Name { get { return Get("Material26_Name"); } }
    public static string Material27_Desc { get { return Get("Material27_Desc"); } }
    public static string Material27_Name { get { return Get("Material27_Name"); } }
    public static string Material28_Desc { get { return Get("Material28_Desc"); } }
    public static string Material28_Name { get { return Get("Material28_Name"); } }
    public static string Material29_Desc { get { return Get("Material29_Desc"); } }
    public static string Material29_Name { get { return Get("Material29_Name"); } }
    public static string Material2_Desc { get { return Get("Material2_Desc"); } }
    public static string Material2_Name { get { return Get("Material2_Name"); } }
    public static string Material30_Desc { get { return Get("Material30_Desc"); } }
    public static string Material30_Name { get { return Get("Material30_Name"); } }
    public static string Material31_Desc { get { return Get("Material31_Desc"); } }
    public static string Material31_Name { get { return Get("Material31_Name"); } }
    public static string Material32_Desc { get { return Get("Material32_Desc"); } }
    public static string Material32_Name { get { return Get("Material32_Name"); } }
    public static string Material33_Desc { get { return Get("Material33_Desc"); } }
    public static string Material33_Name { get { return Get("Material33_Name"); } }
    public static string Material34_Desc { get { return Get("Material34_Desc"); } }
    public static string Material34_Name { get { return Get("Material34_Name"); } }
    public static string Material35_Desc { get { return Get("Material35_Desc"); } }
    public static string Material35_Name { get { return Get("Material35_Name"); } }
    public static string Material36_Desc { get { return Get("Material36_Desc"); } }
    public static string Material36_Name { get { return Get("Material36_Name"); } }
    public static string Material37_Desc { get { return Get("Material37_Desc"); } }
    public static string Material37_Name { get { return Get("Material37_Name"); } }
    public static string Material38_Desc { get { return Get("Material38_Desc"); } }
    public static string Material38_Name { get { return Get("Material38_Name"); } }
    public static string Material39_Desc { get { return Get("Material39_Desc"); } }
    public static string Material39_Name { get { return Get("Material39_Name"); } }
    public static string Material3_Desc { get { return Get("Material3_Desc"); } }
    public static string Material3_Name { get { return Get("Material3_Name"); } }
    public static string Material40_Desc { get { return Get("Material40_Desc"); } }
    public static string Material40_Name { get { return Get("Material40_Name"); } }
    /// <summary>
    /// Material4 comes after Material40 because "Material40" wins at the tenth character, where '0'
    /// (48) sorts before '_' (95).
    /// </summary>
    public static string Material4_Desc { get { return Get("Material4_Desc"); } }
    public static string Material4_Name { get { return Get("Material4_Name"); } }
    public static string Material5_Desc { get { return Get("Material5_Desc"); } }
    public static string Material5_Name { get { return Get("Material5_Name"); } }
    public static string Material6_Desc { get { return Get("Material6_Desc"); } }
    public static string Material6_Name { get { return Get("Material6_Name"); } }
    public static string Material7_Desc { get { return Get("Material7_Desc"); } }
    public static string Material7_Name { get { return Get("Material7_Name"); } }
    public static string Material8_Desc { get { return Get("Material8_Desc"); } }
    public static string Material8_Name { get { return Get("Material8_Name"); } }
    public static string Material9_Desc { get { return Get("Material9_Desc"); } }
    public static string Material9_Name { get { return Get("Material9_Name"); } }
    /// <summary>
    /// MaterialsQuantity_Stat follows all the numbered materials because 's' (115) sorts after
    /// every digit. It is a standalone key, not derived from any Material entry.
    /// </summary>
    public static string MaterialsQuantity_Stat { get { return Get("MaterialsQuantity_Stat"); } }
    public static string Materials_Hint { get { return Get("Materials_Hint"); } }
    public static string Materials_Tab { get { return Get("Materials_Tab"); } }
    /// <summary>
    /// MaxInfuence and MaxInfuenceStat are passed exactly as spelled here. A term stored under any
    /// other spelling is a different key to Get.
    /// </summary>
    public static string MaxInfuence { get { return Get("MaxInfuence"); } }
    public static string MaxInfuenceStat { get { return Get("MaxInfuenceStat"); } }
    public static string MaxLevel { get { return Get("MaxLevel"); } }
    public static string MembersCount { get { return Get("MembersCount"); } }
    /// <summary>
    /// Menagerie2_Desc comes before Menagerie_Desc because '2' (50) sorts before '_'. Training_Tab
    /// comes before Troops_Tab because 'a' (97) sorts before 'o' (111).
    /// </summary>
    public static string Menagerie2_Desc { get { return Get("Menagerie2_Desc"); } }
    public static string Menagerie_Desc { get { return Get("Menagerie_Desc"); } }
    public static string Menagerie_Name { get { return Get("Menagerie_Name"); } }
    public static string Menagerie_Training_Tab { get { return Get("Menagerie_Training_Tab"); } }
    public static string Menagerie_Troops_Tab { get { return Get("Menagerie_Troops_Tab"); } }
    public static string Menu { get { return Get("Menu"); } }
    /// <summary>
    /// The Mercenary variants follow the same ordering as the Lich ones, with the lower-case
    /// _description sorting last. Each variant has its own key.
    /// </summary>
    public static string Mercenary { get { return Get("Mercenary"); } }
    public static string Mercenary_Desert { get { return Get("Mercenary_Desert"); } }
    public static string Mercenary_Ice { get { return Get("Mercenary_Ice"); } }
    public static string Mercenary_description { get { return Get("Mercenary_description"); } }
    public static string MessageToMembers { get { return Get("MessageToMembers"); } }
    public static string MessageWall { get { return Get("MessageWall"); } }
    /// <summary>
    /// MilitaryBundle_Title comes before Military_Desc because 'B' (66) sorts below '_' (95). The
    /// plain Military key is separate from Military_Name and Military_Stat.
    /// </summary>
    public static string Military { get { return Get("Military"); } }
    public static string MilitaryBundle_Title { get { return Get("MilitaryBundle_Title"); } }
    public static string Military_Desc { get { return Get("Military_Desc"); } }
    public static string Military_Name { get { return Get("Military_Name"); } }
    public static string Military_Stat { get { return Get("Military_Stat"); } }
    /// <summary>
    /// Mine_level comes after Mine_Name because lower-case 'l' (108) sorts above 'N' (78).
    /// MineResourceCapacity comes before MineResourcesTax because 'C' (67) sorts before 's' (115).
    /// </summary>
    public static string Mine2_Desc { get { return Get("Mine2_Desc"); } }
    public static string MineResourceCapacity { get { return Get("MineResourceCapacity"); } }
    public static string MineResourcesTax { get { return Get("MineResourcesTax"); } }
    public static string Mine_Desc { get { return Get("Mine_Desc"); } }
    public static string Mine_Name { get { return Get("Mine_Name"); } }
    public static string Mine_level { get { return Get("Mine_level"); } }
    /// <summary>
    /// The MiniMapSorting keys come after every Mine key because "Mini" sorts above "Mine" at 'i'
    /// (105) versus 'e' (101). The five keys are independent and do not order or filter anything
    /// themselves.
    /// </summary>
    public static string MiniMapSortingMonsterLairs { get { return Get("MiniMapSortingMonsterLairs"); } }
    public static string MiniMapSortingMonsters { get { return Get("MiniMapSortingMonsters"); } }
    public static string MiniMapSortingResources { get { return Get("MiniMapSortingResources"); } }
    public static string MiniMapSortingRuins { get { return Get("MiniMapSortingRuins"); } }
    /// <summary>
    /// MiniMapSortingSatellites is the last key in this run. Like the rest, it calls Get on each
    /// read, so a change in what Get returns shows up on the next access.
    /// </summary>
    public static string MiniMapSortingSatellites { get { return Get("MiniMapSortingSatellites"); } }
  }
}
