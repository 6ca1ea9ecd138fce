/*
 * Exposes a block of localization terms, from MiniMapWindow_Name through Quests_TrainBeasts4_Desc,
 * as static read-only string properties of ScriptLocalization in I2.Loc. Every getter passes a
 * string literal identical to its own property name to Get and returns that call's result
 * unchanged. Whatever Get returns, throws or does with an unknown key is therefore exactly what
 * the caller sees. The properties declare no fields and keep no cache, so each read is a fresh
 * call and they can be read in any order. The literal, not the property name, is the lookup key,
 * so the two have to be kept in step by hand.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
	{
        /// <summary>
        /// The first entry shows the pattern every entry here repeats: a get-only property whose
        /// getter holds a single call to Get with a literal equal to the property's name. Because
        /// there is no setter, any assignment such as ScriptLocalization.MiniMapWindow_Name = x
        /// fails at compile time.
        /// </summary>
        public static string MiniMapWindow_Name
        {
            // The getter stores nothing, so reading the property twice calls Get twice. A caller
            // that keeps the returned string holds whatever Get produced at that moment, since
            // .NET strings are immutable and later reads do not update it.
            get
            {
                // The literal is the lookup key. Renaming the property leaves this lookup
                // unchanged and only breaks callers at compile time. Editing the literal compiles
                // cleanly but fetches a different term, so a typo here surfaces only at run time,
                // through whatever Get does with that key.
                return Get("MiniMapWindow_Name");
            }
        }
        /// <summary>
        /// The entries run in ordinal character-code order of their keys, which is why
        /// MiniMapWindow_Name sits above this one. After the shared prefix "MiniMap", 'W' (0x57)
        /// precedes '_' (0x5F). The compiler does not require this order, so an entry inserted out
        /// of place still builds but breaks the pattern.
        /// </summary>
        public static string MiniMap_legend_AH_army
        {
            get
            {
                // Nothing here catches exceptions or checks the result. If Get throws, the
                // exception reaches whoever read MiniMap_legend_AH_army. If Get returns null, the
                // caller gets null, since the getter substitutes no default.
                return Get("MiniMap_legend_AH_army");
            }
        }
        public static string MiniMap_legend_AH_buildings
        {
            get
            {
                return Get("MiniMap_legend_AH_buildings");
            }
        }
        public static string MiniMap_legend_AH_knowledge
        {
            get
            {
                return Get("MiniMap_legend_AH_knowledge");
            }
        }
        public static string MiniMap_legend_AH_resources
        {
            get
            {
                return Get("MiniMap_legend_AH_resources");
            }
        }
        public static string MiniMap_legend_allies
        {
            get
            {
                return Get("MiniMap_legend_allies");
            }
        }
        public static string MiniMap_legend_towns
        {
            get
            {
                return Get("MiniMap_legend_towns");
            }
        }
        /// <summary>
        /// MiniMap_legend_yourcity closes the minimap legend group. The next key starts "Minin",
        /// and after "Mini" the uppercase 'M' (0x4D) sorts before the lowercase 'n' (0x6E), so
        /// every "MiniMap" key precedes every "Mining" key.
        /// </summary>
        public static string MiniMap_legend_yourcity
        {
            get
            {
                return Get("MiniMap_legend_yourcity");
            }
        }
        /// <summary>
        /// MiningSpeedPercentEvent_Desc comes before MiningSpeedPercent_Desc1. After
        /// "MiningSpeedPercent", 'E' (0x45) precedes '_' (0x5F).
        /// </summary>
        public static string MiningSpeedPercentEvent_Desc
        {
            get
            {
                return Get("MiningSpeedPercentEvent_Desc");
            }
        }
        /// <summary>
        /// The trailing digit is part of the key. Reading this property looks up exactly
        /// "MiningSpeedPercent_Desc1"; no number is appended or computed at run time.
        /// </summary>
        public static string MiningSpeedPercent_Desc1
        {
            get
            {
                return Get("MiningSpeedPercent_Desc1");
            }
        }
        public static string MiningSpeedPercent_Name
        {
            get
            {
                return Get("MiningSpeedPercent_Name");
            }
        }
        /// <summary>
        /// MinuteFormat, MinuteFormatLong, MinuteFormatLongFew and MinuteFormatLongSingle are four
        /// independent terms, ordered by plain prefix rules: a key that is a prefix of another
        /// sorts first, and 'F' (0x46) precedes 'S' (0x53). Nothing here chooses among them. A
        /// caller that needs one picks the property itself, and each read costs one Get call.
        /// </summary>
        public static string MinuteFormat
        {
            get
            {
                return Get("MinuteFormat");
            }
        }
        public static string MinuteFormatLong
        {
            get
            {
                return Get("MinuteFormatLong");
            }
        }
        public static string MinuteFormatLongFew
        {
            get
            {
                return Get("MinuteFormatLongFew");
            }
        }
        public static string MinuteFormatLongSingle
        {
            get
            {
                return Get("MinuteFormatLongSingle");
            }
        }
        /// <summary>
        /// MiscDismissedStat through MiscTrainedStat follow letter order, then Misc_Stat comes last
        /// because 'T' (0x54) in "MiscT" precedes '_' (0x5F) in "Misc_".
        /// </summary>
        public static string MiscDismissedStat
        {
            get
            {
                return Get("MiscDismissedStat");
            }
        }
        public static string MiscHealedStat
        {
            get
            {
                return Get("MiscHealedStat");
            }
        }
        public static string MiscKilledStat
        {
            get
            {
                return Get("MiscKilledStat");
            }
        }
        public static string MiscLostStat
        {
            get
            {
                return Get("MiscLostStat");
            }
        }
        public static string MiscTrainedStat
        {
            get
            {
                return Get("MiscTrainedStat");
            }
        }
        public static string Misc_Stat
        {
            get
            {
                return Get("Misc_Stat");
            }
        }
        /// <summary>
        /// MonsterAttackLevelValue_Name precedes MonsterEventDesc because 'A' precedes 'E' after
        /// "Monster". The three MonsterEventDesc keys then follow prefix order: the bare key first,
        /// then "Full" before "Short".
        /// </summary>
        public static string MonsterAttackLevelValue_Name
        {
            get
            {
                return Get("MonsterAttackLevelValue_Name");
            }
        }
        public static string MonsterEventDesc
        {
            get
            {
                return Get("MonsterEventDesc");
            }
        }
        public static string MonsterEventDescFull
        {
            get
            {
                return Get("MonsterEventDescFull");
            }
        }
        public static string MonsterEventDescShort
        {
            get
            {
                return Get("MonsterEventDescShort");
            }
        }
        /// <summary>
        /// The caption and description are separate lookups. A dialog using both triggers two Get
        /// calls with two different keys, and nothing ties their results together.
        /// MonstersDefenceDebufPercent_Name follows them because, after "Monster", uppercase 'L'
        /// (0x4C) precedes lowercase 's' (0x73).
        /// </summary>
        public static string MonsterLevelTooHigh_caption
        {
            get
            {
                return Get("MonsterLevelTooHigh_caption");
            }
        }
        public static string MonsterLevelTooHigh_description
        {
            get
            {
                return Get("MonsterLevelTooHigh_description");
            }
        }
        public static string MonstersDefenceDebufPercent_Name
        {
            get
            {
                return Get("MonstersDefenceDebufPercent_Name");
            }
        }
        /// <summary>
        /// Move comes before Move_to because a key that is a prefix of a longer key sorts first.
        /// The same rule places Music before MusicAndSounds.
        /// </summary>
        public static string Move
        {
            get
            {
                return Get("Move");
            }
        }
        public static string Move_to
        {
            get
            {
                return Get("Move_to");
            }
        }
        public static string Music
        {
            get
            {
                return Get("Music");
            }
        }
        public static string MusicAndSounds
        {
            get
            {
                return Get("MusicAndSounds");
            }
        }
        public static string MyAlliance
        {
            get
            {
                return Get("MyAlliance");
            }
        }
        public static string MyItems_Tab
        {
            get
            {
                return Get("MyItems_Tab");
            }
        }
        /// <summary>
        /// Short, common keys such as Name, No and Ok are still exact lookups of those literals.
        /// "Name" and "Player_name" are separate strings, and this getter only ever asks Get for
        /// "Name".
        /// </summary>
        public static string Name
        {
            get
            {
                return Get("Name");
            }
        }
        /// <summary>
        /// NameAndUserPicTab, NameButtonID and NameFromFBHint share the prefix "Name" and sort by
        /// the next letter ('A', 'B', 'F'). Navigator follows all of them because 'm' (0x6D)
        /// precedes 'v' (0x76) at the third position.
        /// </summary>
        public static string NameAndUserPicTab
        {
            get
            {
                return Get("NameAndUserPicTab");
            }
        }
        public static string NameButtonID
        {
            get
            {
                return Get("NameButtonID");
            }
        }
        public static string NameFromFBHint
        {
            get
            {
                return Get("NameFromFBHint");
            }
        }
        public static string Navigator
        {
            get
            {
                return Get("Navigator");
            }
        }
        public static string Navigator_Tab
        {
            get
            {
                return Get("Navigator_Tab");
            }
        }
        public static string NeedArmyCountForStart
        {
            get
            {
                return Get("NeedArmyCountForStart");
            }
        }
        public static string NeedMarketPopupText
        {
            get
            {
                return Get("NeedMarketPopupText");
            }
        }
        public static string NewClientVersionAvailable
        {
            get
            {
                return Get("NewClientVersionAvailable");
            }
        }
        /// <summary>
        /// NewVIPLevel and NewVipLevelDescription differ in the case of the letters after "NewV".
        /// Ordinal order puts this one first because 'I' (0x49) precedes 'i' (0x69). Each literal
        /// is passed to Get exactly as written, case included.
        /// </summary>
        public static string NewVIPLevel
        {
            get
            {
                return Get("NewVIPLevel");
            }
        }
        public static string NewVipLevelDescription
        {
            get
            {
                return Get("NewVipLevelDescription");
            }
        }
        /// <summary>
        /// News follows the NewV entries because uppercase 'V' (0x56) precedes lowercase 's'
        /// (0x73). NextLevel then follows News because 'w' precedes 'x' at the third position.
        /// </summary>
        public static string News
        {
            get
            {
                return Get("News");
            }
        }
        public static string NextLevel
        {
            get
            {
                return Get("NextLevel");
            }
        }
        public static string No
        {
            get
            {
                return Get("No");
            }
        }
        /// <summary>
        /// NoArmy precedes NoArmyOutsideRestriction by the prefix rule, and NoBannedUsers precedes
        /// NoBattles because 'n' precedes 't' after "NoBa".
        /// </summary>
        public static string NoArmy
        {
            get
            {
                return Get("NoArmy");
            }
        }
        public static string NoArmyOutsideRestriction
        {
            get
            {
                return Get("NoArmyOutsideRestriction");
            }
        }
        public static string NoBannedUsers
        {
            get
            {
                return Get("NoBannedUsers");
            }
        }
        public static string NoBattles
        {
            get
            {
                return Get("NoBattles");
            }
        }
        public static string NoDeadTroops
        {
            get
            {
                return Get("NoDeadTroops");
            }
        }
        public static string NoEquipment_Hint
        {
            get
            {
                return Get("NoEquipment_Hint");
            }
        }
        public static string NoFavoritesTab
        {
            get
            {
                return Get("NoFavoritesTab");
            }
        }
        public static string NoGems
        {
            get
            {
                return Get("NoGems");
            }
        }
        public static string NoHeroInMarch
        {
            get
            {
                return Get("NoHeroInMarch");
            }
        }
        public static string NoInternetConnection
        {
            get
            {
                return Get("NoInternetConnection");
            }
        }
        public static string NoJointAttack
        {
            get
            {
                return Get("NoJointAttack");
            }
        }
        public static string NoKnowlages
        {
            get
            {
                return Get("NoKnowlages");
            }
        }
        public static string NoMaterials_Hint
        {
            get
            {
                return Get("NoMaterials_Hint");
            }
        }
        public static string NoMoreFreeReinforcementSlots_Report
        {
            get
            {
                return Get("NoMoreFreeReinforcementSlots_Report");
            }
        }
        /// <summary>
        /// The final "1" is part of the literal, so this property looks up "NoNewQuestsTab_Hint1"
        /// and nothing else.
        /// </summary>
        public static string NoNewQuestsTab_Hint1
        {
            get
            {
                return Get("NoNewQuestsTab_Hint1");
            }
        }
        /// <summary>
        /// NoOnslaughtRestriction precedes NoOnslaughts because, after "NoOnslaught", uppercase 'R'
        /// (0x52) precedes lowercase 's' (0x73). NoOtherHeroInMarch comes after both because 'n'
        /// precedes 't' after "NoO".
        /// </summary>
        public static string NoOnslaughtRestriction
        {
            get
            {
                return Get("NoOnslaughtRestriction");
            }
        }
        public static string NoOnslaughts
        {
            get
            {
                return Get("NoOnslaughts");
            }
        }
        public static string NoOtherHeroInMarch
        {
            get
            {
                return Get("NoOtherHeroInMarch");
            }
        }
        public static string NoReinforcement
        {
            get
            {
                return Get("NoReinforcement");
            }
        }
        public static string NoReinforcementInTownRestriction
        {
            get
            {
                return Get("NoReinforcementInTownRestriction");
            }
        }
        public static string NoSets_Hint
        {
            get
            {
                return Get("NoSets_Hint");
            }
        }
        public static string NoTroops
        {
            get
            {
                return Get("NoTroops");
            }
        }
        public static string NoWoundedTroops
        {
            get
            {
                return Get("NoWoundedTroops");
            }
        }
        /// <summary>
        /// The No_ group comes after NoWoundedTroops because '_' (0x5F) sorts after every uppercase
        /// letter. Within the group, No_IncomingAttacks precedes No_IncomingRequests ('A' before
        /// 'R'), and both precede No_InvitationsSent ('c' before 'v').
        /// </summary>
        public static string No_Forge
        {
            get
            {
                return Get("No_Forge");
            }
        }
        public static string No_IncomingAttacks
        {
            get
            {
                return Get("No_IncomingAttacks");
            }
        }
        public static string No_IncomingRequests
        {
            get
            {
                return Get("No_IncomingRequests");
            }
        }
        public static string No_InvitationsSent
        {
            get
            {
                return Get("No_InvitationsSent");
            }
        }
        public static string No_Workshop
        {
            get
            {
                return Get("No_Workshop");
            }
        }
        /// <summary>
        /// Norwegian_LocalName and Norwegian_Name are two terms; the names differ only after the
        /// underscore, and 'L' precedes 'N'. They follow No_Workshop because '_' (0x5F) precedes
        /// 'r' (0x72) after "No".
        /// </summary>
        public static string Norwegian_LocalName
        {
            get
            {
                return Get("Norwegian_LocalName");
            }
        }
        public static string Norwegian_Name
        {
            get
            {
                return Get("Norwegian_Name");
            }
        }
        public static string NotAviable_Hint
        {
            get
            {
                return Get("NotAviable_Hint");
            }
        }
        public static string NotEnoughGems
        {
            get
            {
                return Get("NotEnoughGems");
            }
        }
        /// <summary>
        /// The "not enough gems" message is held as separate numbered parts plus a header and a
        /// title. Each part is its own Get call. This code does not join them, so any order or
        /// spacing between parts comes from whoever reads them.
        /// </summary>
        public static string NotEnoughGemsContent1Part
        {
            get
            {
                return Get("NotEnoughGemsContent1Part");
            }
        }
        public static string NotEnoughGemsContent2Part
        {
            get
            {
                return Get("NotEnoughGemsContent2Part");
            }
        }
        public static string NotEnoughGemsHeader
        {
            get
            {
                return Get("NotEnoughGemsHeader");
            }
        }
        public static string NotEnoughGemsTitle
        {
            get
            {
                return Get("NotEnoughGemsTitle");
            }
        }
        /// <summary>
        /// NotEnoughMaterialsContent1Part through 5Part follow the same split, with five parts. The
        /// digits are literal characters in each key, and they sort correctly here only because
        /// each is a single digit.
        /// </summary>
        public static string NotEnoughMaterialsContent1Part
        {
            get
            {
                return Get("NotEnoughMaterialsContent1Part");
            }
        }
        public static string NotEnoughMaterialsContent2Part
        {
            get
            {
                return Get("NotEnoughMaterialsContent2Part");
            }
        }
        public static string NotEnoughMaterialsContent3Part
        {
            get
            {
                return Get("NotEnoughMaterialsContent3Part");
            }
        }
        public static string NotEnoughMaterialsContent4Part
        {
            get
            {
                return Get("NotEnoughMaterialsContent4Part");
            }
        }
        public static string NotEnoughMaterialsContent5Part
        {
            get
            {
                return Get("NotEnoughMaterialsContent5Part");
            }
        }
        public static string NotEnoughMaterialsHeader
        {
            get
            {
                return Get("NotEnoughMaterialsHeader");
            }
        }
        public static string NotEnoughMaterialsTitle
        {
            get
            {
                return Get("NotEnoughMaterialsTitle");
            }
        }
        public static string NotEnoughSkillPoints
        {
            get
            {
                return Get("NotEnoughSkillPoints");
            }
        }
        /// <summary>
        /// NotEnoughtMaterials_Hint follows NotEnoughSkillPoints because, after "NotEnough",
        /// uppercase 'S' (0x53) precedes lowercase 't' (0x74). The literal is passed to Get exactly
        /// as spelled.
        /// </summary>
        public static string NotEnoughtMaterials_Hint
        {
            get
            {
                return Get("NotEnoughtMaterials_Hint");
            }
        }
        /// <summary>
        /// The Notif entries start after the NotEnough group because, after "Not", uppercase 'E'
        /// (0x45) precedes lowercase 'i' (0x69). Within the group the entries run alphabetically by
        /// the word after "Notif".
        /// </summary>
        public static string NotifBuildingBuilded
        {
            get
            {
                return Get("NotifBuildingBuilded");
            }
        }
        public static string NotifBuildingUpgraded
        {
            get
            {
                return Get("NotifBuildingUpgraded");
            }
        }
        public static string NotifCardApplied
        {
            get
            {
                return Get("NotifCardApplied");
            }
        }
        public static string NotifDailyQuest
        {
            get
            {
                return Get("NotifDailyQuest");
            }
        }
        public static string NotifGemFused
        {
            get
            {
                return Get("NotifGemFused");
            }
        }
        public static string NotifHealingFinished
        {
            get
            {
                return Get("NotifHealingFinished");
            }
        }
        public static string NotifItemCrafted
        {
            get
            {
                return Get("NotifItemCrafted");
            }
        }
        public static string NotifLootChestOpened
        {
            get
            {
                return Get("NotifLootChestOpened");
            }
        }
        public static string NotifMarchDestination
        {
            get
            {
                return Get("NotifMarchDestination");
            }
        }
        public static string NotifMarchReturned
        {
            get
            {
                return Get("NotifMarchReturned");
            }
        }
        public static string NotifMarchStarted
        {
            get
            {
                return Get("NotifMarchStarted");
            }
        }
        public static string NotifQuestCompleted
        {
            get
            {
                return Get("NotifQuestCompleted");
            }
        }
        public static string NotifResearchFinished
        {
            get
            {
                return Get("NotifResearchFinished");
            }
        }
        public static string NotifResurrectionFinished
        {
            get
            {
                return Get("NotifResurrectionFinished");
            }
        }
        public static string NotifTrainFinished
        {
            get
            {
                return Get("NotifTrainFinished");
            }
        }
        /// <summary>
        /// NotificationTitle comes last among the Notif keys, after NotifTrainFinished, because
        /// uppercase 'T' (0x54) precedes lowercase 'i' (0x69) at the sixth position.
        /// </summary>
        public static string NotificationTitle
        {
            get
            {
                return Get("NotificationTitle");
            }
        }
        /// <summary>
        /// NuberAndFree precedes the NumberOf keys because, after "Nu", 'b' (0x62) precedes 'm'
        /// (0x6D). The literal is used as written.
        /// </summary>
        public static string NuberAndFree
        {
            get
            {
                return Get("NuberAndFree");
            }
        }
        public static string NumberOfMarchesStat
        {
            get
            {
                return Get("NumberOfMarchesStat");
            }
        }
        public static string NumberOfReinfocementTroopsStat
        {
            get
            {
                return Get("NumberOfReinfocementTroopsStat");
            }
        }
        public static string NumberOfTroopsInMarchStat
        {
            get
            {
                return Get("NumberOfTroopsInMarchStat");
            }
        }
        public static string NumberOfWarriorsInTrainigStat
        {
            get
            {
                return Get("NumberOfWarriorsInTrainigStat");
            }
        }
        /// <summary>
        /// Occultist and its variants follow prefix-then-code order: the bare key, then _Forest,
        /// _Ice and _description, because uppercase 'F' and 'I' precede lowercase 'd'. Each variant
        /// is a separate term; no suffix is added at run time.
        /// </summary>
        public static string Occultist
        {
            get
            {
                return Get("Occultist");
            }
        }
        public static string Occultist_Forest
        {
            get
            {
                return Get("Occultist_Forest");
            }
        }
        public static string Occultist_Ice
        {
            get
            {
                return Get("Occultist_Ice");
            }
        }
        public static string Occultist_description
        {
            get
            {
                return Get("Occultist_description");
            }
        }
        /// <summary>
        /// OffersRefreshDisabled_Hint precedes OffersRefresh_Hint because 'D' (0x44) precedes '_'
        /// (0x5F) after "OffersRefresh". OffersRefresh_Hint2 then follows OffersRefresh_Hint by the
        /// prefix rule.
        /// </summary>
        public static string OffersRefreshDisabled_Hint
        {
            get
            {
                return Get("OffersRefreshDisabled_Hint");
            }
        }
        public static string OffersRefresh_Hint
        {
            get
            {
                return Get("OffersRefresh_Hint");
            }
        }
        public static string OffersRefresh_Hint2
        {
            get
            {
                return Get("OffersRefresh_Hint2");
            }
        }
        public static string Ok
        {
            get
            {
                return Get("Ok");
            }
        }
        /// <summary>
        /// Despite the "Key" ending, this getter returns whatever Get yields for the term
        /// "OnCityEnterKey", not the key string itself. The same holds for OnConnectionFailedKey
        /// below it.
        /// </summary>
        public static string OnCityEnterKey
        {
            get
            {
                return Get("OnCityEnterKey");
            }
        }
        public static string OnConnectionFailedKey
        {
            get
            {
                return Get("OnConnectionFailedKey");
            }
        }
        public static string Onslaught
        {
            get
            {
                return Get("Onslaught");
            }
        }
        /// <summary>
        /// OnslaughtCondition1 to OnslaughtCondition4 are four fixed properties, not an indexed
        /// lookup. A caller holding a number must pick the matching property.
        /// OnslaughtConditionInfo follows them because '4' (0x34) precedes 'I' (0x49).
        /// </summary>
        public static string OnslaughtCondition1
        {
            get
            {
                return Get("OnslaughtCondition1");
            }
        }
        public static string OnslaughtCondition2
        {
            get
            {
                return Get("OnslaughtCondition2");
            }
        }
        public static string OnslaughtCondition3
        {
            get
            {
                return Get("OnslaughtCondition3");
            }
        }
        public static string OnslaughtCondition4
        {
            get
            {
                return Get("OnslaughtCondition4");
            }
        }
        public static string OnslaughtConditionInfo
        {
            get
            {
                return Get("OnslaughtConditionInfo");
            }
        }
        public static string Onslaught_Begin_Info
        {
            get
            {
                return Get("Onslaught_Begin_Info");
            }
        }
        /// <summary>
        /// These keys are in character order, not numeric order: "Onslaught_Delay_10_min" precedes
        /// "Onslaught_Delay_1_hour" because '0' (0x30) precedes '_' (0x5F), and "_8_hour" lands
        /// after "_30_min" because '8' follows '3'. The digits are only characters of the key.
        /// </summary>
        public static string Onslaught_Delay_10_min
        {
            get
            {
                return Get("Onslaught_Delay_10_min");
            }
        }
        public static string Onslaught_Delay_1_hour
        {
            get
            {
                return Get("Onslaught_Delay_1_hour");
            }
        }
        public static string Onslaught_Delay_20_min
        {
            get
            {
                return Get("Onslaught_Delay_20_min");
            }
        }
        public static string Onslaught_Delay_30_min
        {
            get
            {
                return Get("Onslaught_Delay_30_min");
            }
        }
        public static string Onslaught_Delay_8_hour
        {
            get
            {
                return Get("Onslaught_Delay_8_hour");
            }
        }
        public static string Onslaught_PopupTitle
        {
            get
            {
                return Get("Onslaught_PopupTitle");
            }
        }
        /// <summary>
        /// OnslaughtsTab comes after all the Onslaught_ keys because '_' (0x5F) precedes 's' (0x73)
        /// after "Onslaught".
        /// </summary>
        public static string OnslaughtsTab
        {
            get
            {
                return Get("OnslaughtsTab");
            }
        }
        public static string OpenChest
        {
            get
            {
                return Get("OpenChest");
            }
        }
        public static string OpenChest_Hint
        {
            get
            {
                return Get("OpenChest_Hint");
            }
        }
        public static string OpenResearch
        {
            get
            {
                return Get("OpenResearch");
            }
        }
        public static string OpenText_Name
        {
            get
            {
                return Get("OpenText_Name");
            }
        }
        /// <summary>
        /// The OpponentsGoal group has three Alliance and three Personal description keys, followed
        /// by OpponentsGoal_Name. That key is last because '_' sorts after uppercase 'A' and 'P'.
        /// PowerGoal and QuestsGoal below use the same layout.
        /// </summary>
        public static string OpponentsGoalAlliance1_Desc
        {
            get
            {
                return Get("OpponentsGoalAlliance1_Desc");
            }
        }
        public static string OpponentsGoalAlliance2_Desc
        {
            get
            {
                return Get("OpponentsGoalAlliance2_Desc");
            }
        }
        public static string OpponentsGoalAlliance3_Desc
        {
            get
            {
                return Get("OpponentsGoalAlliance3_Desc");
            }
        }
        public static string OpponentsGoalPersonal1_Desc
        {
            get
            {
                return Get("OpponentsGoalPersonal1_Desc");
            }
        }
        public static string OpponentsGoalPersonal2_Desc
        {
            get
            {
                return Get("OpponentsGoalPersonal2_Desc");
            }
        }
        public static string OpponentsGoalPersonal3_Desc
        {
            get
            {
                return Get("OpponentsGoalPersonal3_Desc");
            }
        }
        public static string OpponentsGoal_Name
        {
            get
            {
                return Get("OpponentsGoal_Name");
            }
        }
        public static string Outcoming_Hint
        {
            get
            {
                return Get("Outcoming_Hint");
            }
        }
        public static string OverallCityProvider_Name
        {
            get
            {
                return Get("OverallCityProvider_Name");
            }
        }
        /// <summary>
        /// OverallSpeedPercent_CategoryDesc precedes OverallSpeedPercent_Desc because 'C' precedes
        /// 'D' right after the underscore.
        /// </summary>
        public static string OverallSpeedPercent_CategoryDesc
        {
            get
            {
                return Get("OverallSpeedPercent_CategoryDesc");
            }
        }
        public static string OverallSpeedPercent_Desc
        {
            get
            {
                return Get("OverallSpeedPercent_Desc");
            }
        }
        public static string OverallSpeedPercent_Name
        {
            get
            {
                return Get("OverallSpeedPercent_Name");
            }
        }
        public static string PalaceLevel_Hint
        {
            get
            {
                return Get("PalaceLevel_Hint");
            }
        }
        /// <summary>
        /// Paladin and its _Forest, _Ice and _description variants use the same four-key layout and
        /// ordering as Occultist. Each is a separate term.
        /// </summary>
        public static string Paladin
        {
            get
            {
                return Get("Paladin");
            }
        }
        public static string Paladin_Forest
        {
            get
            {
                return Get("Paladin_Forest");
            }
        }
        public static string Paladin_Ice
        {
            get
            {
                return Get("Paladin_Ice");
            }
        }
        public static string Paladin_description
        {
            get
            {
                return Get("Paladin_description");
            }
        }
        public static string PerHour_Stat
        {
            get
            {
                return Get("PerHour_Stat");
            }
        }
        /// <summary>
        /// Persian_LocalName follows PerHour_Stat because uppercase 'H' (0x48) precedes lowercase
        /// 's' (0x73) after "Per". The PersonalEvent keys follow the Persian pair because 'i'
        /// precedes 'o' after "Pers".
        /// </summary>
        public static string Persian_LocalName
        {
            get
            {
                return Get("Persian_LocalName");
            }
        }
        public static string Persian_Name
        {
            get
            {
                return Get("Persian_Name");
            }
        }
        public static string PersonalEventGoalReportKind_Desc
        {
            get
            {
                return Get("PersonalEventGoalReportKind_Desc");
            }
        }
        public static string PersonalEventGoalReportKind_Name
        {
            get
            {
                return Get("PersonalEventGoalReportKind_Name");
            }
        }
        public static string PersonalLadderWinReportKind_Desc
        {
            get
            {
                return Get("PersonalLadderWinReportKind_Desc");
            }
        }
        public static string PersonalLadderWinReportKind_Name
        {
            get
            {
                return Get("PersonalLadderWinReportKind_Name");
            }
        }
        public static string PhotoFromFBHint
        {
            get
            {
                return Get("PhotoFromFBHint");
            }
        }
        public static string Player
        {
            get
            {
                return Get("Player");
            }
        }
        public static string PlayerArmyMovingBackward
        {
            get
            {
                return Get("PlayerArmyMovingBackward");
            }
        }
        public static string PlayerInfo
        {
            get
            {
                return Get("PlayerInfo");
            }
        }
        /// <summary>
        /// Player_name comes after PlayerArmyMovingBackward and PlayerInfo because '_' sorts after
        /// the uppercase 'A' and 'I'. It is also a different key from Name above, so the two never
        /// share a lookup.
        /// </summary>
        public static string Player_name
        {
            get
            {
                return Get("Player_name");
            }
        }
        public static string Points
        {
            get
            {
                return Get("Points");
            }
        }
        public static string PointsDescriptionAlliance
        {
            get
            {
                return Get("PointsDescriptionAlliance");
            }
        }
        public static string PointsDescriptionPersonal
        {
            get
            {
                return Get("PointsDescriptionPersonal");
            }
        }
        public static string Portuguese_LocalName
        {
            get
            {
                return Get("Portuguese_LocalName");
            }
        }
        public static string Portuguese_Name
        {
            get
            {
                return Get("Portuguese_Name");
            }
        }
        public static string PositioninRanking
        {
            get
            {
                return Get("PositioninRanking");
            }
        }
        public static string Power
        {
            get
            {
                return Get("Power");
            }
        }
        /// <summary>
        /// The PowerGoal descriptions follow Power by the prefix rule, then run Alliance1 to 3 and
        /// Personal1 to 3, with PowerGoal_Name last, the same shape as the OpponentsGoal group.
        /// </summary>
        public static string PowerGoalAlliance1_Desc
        {
            get
            {
                return Get("PowerGoalAlliance1_Desc");
            }
        }
        public static string PowerGoalAlliance2_Desc
        {
            get
            {
                return Get("PowerGoalAlliance2_Desc");
            }
        }
        public static string PowerGoalAlliance3_Desc
        {
            get
            {
                return Get("PowerGoalAlliance3_Desc");
            }
        }
        public static string PowerGoalPersonal1_Desc
        {
            get
            {
                return Get("PowerGoalPersonal1_Desc");
            }
        }
        public static string PowerGoalPersonal2_Desc
        {
            get
            {
                return Get("PowerGoalPersonal2_Desc");
            }
        }
        public static string PowerGoalPersonal3_Desc
        {
            get
            {
                return Get("PowerGoalPersonal3_Desc");
            }
        }
        public static string PowerGoal_Name
        {
            get
            {
                return Get("PowerGoal_Name");
            }
        }
        public static string Premium_Hint
        {
            get
            {
                return Get("Premium_Hint");
            }
        }
        public static string PrestigePoints_Name
        {
            get
            {
                return Get("PrestigePoints_Name");
            }
        }
        /// <summary>
        /// The Privacy entries are one lookup each, ordered by the word after "Privacy".
        /// PrivateChats comes after them all because 'c' precedes 't' after "Priva".
        /// </summary>
        public static string PrivacyConsentAgreeButton
        {
            get
            {
                return Get("PrivacyConsentAgreeButton");
            }
        }
        public static string PrivacyConsentBody
        {
            get
            {
                return Get("PrivacyConsentBody");
            }
        }
        public static string PrivacyConsentTitle
        {
            get
            {
                return Get("PrivacyConsentTitle");
            }
        }
        public static string PrivacyEmptyInfo
        {
            get
            {
                return Get("PrivacyEmptyInfo");
            }
        }
        public static string PrivacyEraseMessagesButton
        {
            get
            {
                return Get("PrivacyEraseMessagesButton");
            }
        }
        public static string PrivacyEraseMessagesWarningPopUpText
        {
            get
            {
                return Get("PrivacyEraseMessagesWarningPopUpText");
            }
        }
        public static string PrivacyPolicyLinkButton
        {
            get
            {
                return Get("PrivacyPolicyLinkButton");
            }
        }
        public static string PrivacyPolicyLinkDescripton
        {
            get
            {
                return Get("PrivacyPolicyLinkDescripton");
            }
        }
        public static string PrivacySupportButton
        {
            get
            {
                return Get("PrivacySupportButton");
            }
        }
        public static string PrivacySupportDescription
        {
            get
            {
                return Get("PrivacySupportDescription");
            }
        }
        public static string PrivacyTabTitle
        {
            get
            {
                return Get("PrivacyTabTitle");
            }
        }
        public static string PrivacyTermsOfUseButton
        {
            get
            {
                return Get("PrivacyTermsOfUseButton");
            }
        }
        public static string PrivacyUnlinkWarningPopUpText
        {
            get
            {
                return Get("PrivacyUnlinkWarningPopUpText");
            }
        }
        public static string PrivateChats
        {
            get
            {
                return Get("PrivateChats");
            }
        }
        public static string ProcessFinished
        {
            get
            {
                return Get("ProcessFinished");
            }
        }
        public static string ProducedInResourceLocationsStatName
        {
            get
            {
                return Get("ProducedInResourceLocationsStatName");
            }
        }
        public static string ProducedInTownStatName
        {
            get
            {
                return Get("ProducedInTownStatName");
            }
        }
        /// <summary>
        /// ProducedResourcesInTownStat precedes ProducedResourcesStat because 'I' precedes 'S'
        /// after "ProducedResources". ProductionPerHour_Stat then follows because 'e' precedes 't'
        /// after "Produc".
        /// </summary>
        public static string ProducedResourcesInTownStat
        {
            get
            {
                return Get("ProducedResourcesInTownStat");
            }
        }
        public static string ProducedResourcesStat
        {
            get
            {
                return Get("ProducedResourcesStat");
            }
        }
        public static string ProductionPerHour_Stat
        {
            get
            {
                return Get("ProductionPerHour_Stat");
            }
        }
        public static string Production_Stat
        {
            get
            {
                return Get("Production_Stat");
            }
        }
        public static string Profile
        {
            get
            {
                return Get("Profile");
            }
        }
        public static string Profile_Tab
        {
            get
            {
                return Get("Profile_Tab");
            }
        }
        /// <summary>
        /// Profit follows Profile_Tab because 'l' (0x6C) precedes 't' (0x74) after "Profi".
        /// ProfitOfGold follows Profit by the prefix rule.
        /// </summary>
        public static string Profit
        {
            get
            {
                return Get("Profit");
            }
        }
        public static string ProfitOfGold
        {
            get
            {
                return Get("ProfitOfGold");
            }
        }
        public static string PunishedAllianceMember_Alert
        {
            get
            {
                return Get("PunishedAllianceMember_Alert");
            }
        }
        public static string PurchaseShopItemsTab_Energy
        {
            get
            {
                return Get("PurchaseShopItemsTab_Energy");
            }
        }
        public static string PurchaseShopItemsTab_XP
        {
            get
            {
                return Get("PurchaseShopItemsTab_XP");
            }
        }
        /// <summary>
        /// The PushIs, PushMessages and PushSettings keys all come before the Push_ keys, because
        /// uppercase 'I', 'M' and 'S' precede '_' (0x5F).
        /// </summary>
        public static string PushIsDisabledInSettings
        {
            get
            {
                return Get("PushIsDisabledInSettings");
            }
        }
        public static string PushMessagesInfo
        {
            get
            {
                return Get("PushMessagesInfo");
            }
        }
        public static string PushMessagesTab
        {
            get
            {
                return Get("PushMessagesTab");
            }
        }
        public static string PushSettingsCritical
        {
            get
            {
                return Get("PushSettingsCritical");
            }
        }
        public static string PushSettingsCriticalDesc
        {
            get
            {
                return Get("PushSettingsCriticalDesc");
            }
        }
        public static string PushSettingsNightMode
        {
            get
            {
                return Get("PushSettingsNightMode");
            }
        }
        public static string PushSettingsNightModeDesc
        {
            get
            {
                return Get("PushSettingsNightModeDesc");
            }
        }
        public static string PushSettingsOther
        {
            get
            {
                return Get("PushSettingsOther");
            }
        }
        public static string PushSettingsOtherDesc
        {
            get
            {
                return Get("PushSettingsOtherDesc");
            }
        }
        public static string Push_AllianceHallShieldOff
        {
            get
            {
                return Get("Push_AllianceHallShieldOff");
            }
        }
        /// <summary>
        /// Push_AllianceHallShieldOff precedes Push_AllianceHallShieldOn because 'f' (0x66)
        /// precedes 'n' (0x6E). The two are distinct terms read by separate calls.
        /// </summary>
        public static string Push_AllianceHallShieldOn
        {
            get
            {
                return Get("Push_AllianceHallShieldOn");
            }
        }
        public static string Push_AttackingMarchRegistered
        {
            get
            {
                return Get("Push_AttackingMarchRegistered");
            }
        }
        public static string Push_BeastsTrainingFinished
        {
            get
            {
                return Get("Push_BeastsTrainingFinished");
            }
        }
        public static string Push_BoosterSoonExpires
        {
            get
            {
                return Get("Push_BoosterSoonExpires");
            }
        }
        public static string Push_BuildingCompleted
        {
            get
            {
                return Get("Push_BuildingCompleted");
            }
        }
        public static string Push_BuildingUpgraded
        {
            get
            {
                return Get("Push_BuildingUpgraded");
            }
        }
        public static string Push_ComeBackBait
        {
            get
            {
                return Get("Push_ComeBackBait");
            }
        }
        public static string Push_DailyQuestCompleted
        {
            get
            {
                return Get("Push_DailyQuestCompleted");
            }
        }
        public static string Push_DailyQuestsRefreshed
        {
            get
            {
                return Get("Push_DailyQuestsRefreshed");
            }
        }
        public static string Push_GemFused
        {
            get
            {
                return Get("Push_GemFused");
            }
        }
        public static string Push_HealingFinished
        {
            get
            {
                return Get("Push_HealingFinished");
            }
        }
        public static string Push_HeroEnergyRecovered
        {
            get
            {
                return Get("Push_HeroEnergyRecovered");
            }
        }
        public static string Push_ItemCrafted
        {
            get
            {
                return Get("Push_ItemCrafted");
            }
        }
        public static string Push_MarchReturned
        {
            get
            {
                return Get("Push_MarchReturned");
            }
        }
        public static string Push_NewMessageReceived
        {
            get
            {
                return Get("Push_NewMessageReceived");
            }
        }
        public static string Push_NewsPosted
        {
            get
            {
                return Get("Push_NewsPosted");
            }
        }
        public static string Push_RemoteAttackRegistered
        {
            get
            {
                return Get("Push_RemoteAttackRegistered");
            }
        }
        public static string Push_ResearchFinished
        {
            get
            {
                return Get("Push_ResearchFinished");
            }
        }
        public static string Push_SatelliteNewEvent
        {
            get
            {
                return Get("Push_SatelliteNewEvent");
            }
        }
        public static string Push_ScoutChestReady
        {
            get
            {
                return Get("Push_ScoutChestReady");
            }
        }
        /// <summary>
        /// Push_ShieldDropsIn5Minutes precedes Push_ShieldDropsInHour because '5' (0x35) precedes
        /// 'H' (0x48). The digit is only a character of the key, and nothing here computes a time
        /// from it.
        /// </summary>
        public static string Push_ShieldDropsIn5Minutes
        {
            get
            {
                return Get("Push_ShieldDropsIn5Minutes");
            }
        }
        public static string Push_ShieldDropsInHour
        {
            get
            {
                return Get("Push_ShieldDropsInHour");
            }
        }
        public static string Push_SpecialOfferReady
        {
            get
            {
                return Get("Push_SpecialOfferReady");
            }
        }
        public static string Push_TradeConvoyReceived
        {
            get
            {
                return Get("Push_TradeConvoyReceived");
            }
        }
        public static string Push_TrainingFinished
        {
            get
            {
                return Get("Push_TrainingFinished");
            }
        }
        /// <summary>
        /// Push_Undefined is an ordinary term: its getter calls Get with "Push_Undefined", exactly
        /// like the others, and adds no handling of its own.
        /// </summary>
        public static string Push_Undefined
        {
            get
            {
                return Get("Push_Undefined");
            }
        }
        public static string Push_VipExpired
        {
            get
            {
                return Get("Push_VipExpired");
            }
        }
        public static string PutComment
        {
            get
            {
                return Get("PutComment");
            }
        }
        /// <summary>
        /// QDaily_Tab and QRecomended_Tab come before the Quarry keys because uppercase 'D' and 'R'
        /// precede lowercase 'u' after "Q". The literals are passed to Get as written.
        /// </summary>
        public static string QDaily_Tab
        {
            get
            {
                return Get("QDaily_Tab");
            }
        }
        public static string QRecomended_Tab
        {
            get
            {
                return Get("QRecomended_Tab");
            }
        }
        /// <summary>
        /// Quarry2_Desc, QuarryResourceCapacity and Quarry_Desc follow the order '2' (0x32), 'R'
        /// (0x52), '_' (0x5F). The digit keeps Quarry2_Desc ahead of both, and Quarry_Name follows
        /// Quarry_Desc by letter order.
        /// </summary>
        public static string Quarry2_Desc
        {
            get
            {
                return Get("Quarry2_Desc");
            }
        }
        public static string QuarryResourceCapacity
        {
            get
            {
                return Get("QuarryResourceCapacity");
            }
        }
        public static string Quarry_Desc
        {
            get
            {
                return Get("Quarry_Desc");
            }
        }
        public static string Quarry_Name
        {
            get
            {
                return Get("Quarry_Name");
            }
        }
        public static string QuestInfo_Tab
        {
            get
            {
                return Get("QuestInfo_Tab");
            }
        }
        /// <summary>
        /// The six QuestRarity keys run alphabetically, so QuestRarity_Unusual precedes
        /// QuestRarity_Usual ('n' before 's'). They do not follow any rarity ranking; each is a
        /// standalone lookup.
        /// </summary>
        public static string QuestRarity_Epic
        {
            get
            {
                return Get("QuestRarity_Epic");
            }
        }
        public static string QuestRarity_Legendary
        {
            get
            {
                return Get("QuestRarity_Legendary");
            }
        }
        public static string QuestRarity_Rare
        {
            get
            {
                return Get("QuestRarity_Rare");
            }
        }
        public static string QuestRarity_Simple
        {
            get
            {
                return Get("QuestRarity_Simple");
            }
        }
        public static string QuestRarity_Unusual
        {
            get
            {
                return Get("QuestRarity_Unusual");
            }
        }
        public static string QuestRarity_Usual
        {
            get
            {
                return Get("QuestRarity_Usual");
            }
        }
        public static string QuestReward
        {
            get
            {
                return Get("QuestReward");
            }
        }
        public static string QuestReward_Hint
        {
            get
            {
                return Get("QuestReward_Hint");
            }
        }
        /// <summary>
        /// Quests follows QuestReward_Hint because, after "Quest", uppercase 'R' (0x52) precedes
        /// lowercase 's' (0x73). Every "Quest" key without the s therefore sits above every
        /// "Quests" key.
        /// </summary>
        public static string Quests
        {
            get
            {
                return Get("Quests");
            }
        }
        public static string QuestsBuyCard
        {
            get
            {
                return Get("QuestsBuyCard");
            }
        }
        public static string QuestsGoalAlliance1_Desc
        {
            get
            {
                return Get("QuestsGoalAlliance1_Desc");
            }
        }
        public static string QuestsGoalAlliance2_Desc
        {
            get
            {
                return Get("QuestsGoalAlliance2_Desc");
            }
        }
        public static string QuestsGoalAlliance3_Desc
        {
            get
            {
                return Get("QuestsGoalAlliance3_Desc");
            }
        }
        public static string QuestsGoalPersonal1_Desc
        {
            get
            {
                return Get("QuestsGoalPersonal1_Desc");
            }
        }
        public static string QuestsGoalPersonal2_Desc
        {
            get
            {
                return Get("QuestsGoalPersonal2_Desc");
            }
        }
        public static string QuestsGoalPersonal3_Desc
        {
            get
            {
                return Get("QuestsGoalPersonal3_Desc");
            }
        }
        public static string QuestsGoal_Name
        {
            get
            {
                return Get("QuestsGoal_Name");
            }
        }
        /// <summary>
        /// The Template keys are fetched the same way as the rest. Nothing here fills in a
        /// template; the getter only returns the string Get produces for
        /// "Quests_BuildDescTemplate".
        /// </summary>
        public static string Quests_BuildDescTemplate
        {
            get
            {
                return Get("Quests_BuildDescTemplate");
            }
        }
        public static string Quests_BuildNameTemplate
        {
            get
            {
                return Get("Quests_BuildNameTemplate");
            }
        }
        public static string Quests_ResearchDescTemplate
        {
            get
            {
                return Get("Quests_ResearchDescTemplate");
            }
        }
        public static string Quests_ResearchNameTemplate
        {
            get
            {
                return Get("Quests_ResearchNameTemplate");
            }
        }
        public static string Quests_Tab
        {
            get
            {
                return Get("Quests_Tab");
            }
        }
        /// <summary>
        /// The TrainArchers entries come in Desc/Name pairs for steps 1 to 4, with _Desc before
        /// _Name because 'D' precedes 'N'. The step number is fixed in each literal, not passed as
        /// an argument.
        /// </summary>
        public static string Quests_TrainArchers1_Desc
        {
            get
            {
                return Get("Quests_TrainArchers1_Desc");
            }
        }
        public static string Quests_TrainArchers1_Name
        {
            get
            {
                return Get("Quests_TrainArchers1_Name");
            }
        }
        public static string Quests_TrainArchers2_Desc
        {
            get
            {
                return Get("Quests_TrainArchers2_Desc");
            }
        }
        public static string Quests_TrainArchers2_Name
        {
            get
            {
                return Get("Quests_TrainArchers2_Name");
            }
        }
        public static string Quests_TrainArchers3_Desc
        {
            get
            {
                return Get("Quests_TrainArchers3_Desc");
            }
        }
        public static string Quests_TrainArchers3_Name
        {
            get
            {
                return Get("Quests_TrainArchers3_Name");
            }
        }
        public static string Quests_TrainArchers4_Desc
        {
            get
            {
                return Get("Quests_TrainArchers4_Desc");
            }
        }
        public static string Quests_TrainArchers4_Name
        {
            get
            {
                return Get("Quests_TrainArchers4_Name");
            }
        }
        /// <summary>
        /// The TrainBeasts entries follow the TrainArchers ones because 'A' precedes 'B', and they
        /// repeat the same Desc-then-Name pairing.
        /// </summary>
        public static string Quests_TrainBeasts1_Desc
        {
            get
            {
                return Get("Quests_TrainBeasts1_Desc");
            }
        }
        public static string Quests_TrainBeasts1_Name
        {
            get
            {
                return Get("Quests_TrainBeasts1_Name");
            }
        }
        public static string Quests_TrainBeasts2_Desc
        {
            get
            {
                return Get("Quests_TrainBeasts2_Desc");
            }
        }
        public static string Quests_TrainBeasts2_Name
        {
            get
            {
                return Get("Quests_TrainBeasts2_Name");
            }
        }
        public static string Quests_TrainBeasts3_Desc
        {
            get
            {
                return Get("Quests_TrainBeasts3_Desc");
            }
        }
        public static string Quests_TrainBeasts3_Name
        {
            get
            {
                return Get("Quests_TrainBeasts3_Name");
            }
        }
        /// <summary>
        /// Quests_TrainBeasts4_Desc is the last entry in this block; it does the same single Get
        /// call with its own literal.
        /// </summary>
        public static string Quests_TrainBeasts4_Desc
        {
            get
            {
                // As everywhere above, the result of Get is returned directly, so an empty string,
                // null or an exception from Get reaches the reader of Quests_TrainBeasts4_Desc
                // unchanged.
                return Get("Quests_TrainBeasts4_Desc");
            }
        }
    }
}
