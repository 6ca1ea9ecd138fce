/*
 * Exposes a block of localization terms as static read-only string properties on the partial
 * ScriptLocalization class in I2.Loc, each a getter that passes one fixed key to Get and returns
 * its result unchanged. No field or state is kept, so every read makes a fresh Get call and
 * callers see whatever Get yields at that moment. For every member the key literal is the same
 * text as the property name, so call sites use compile-checked names instead of raw key strings.
 * Members are listed in ordinal, case-sensitive order of their names, from FuseSpeedPercent_Name
 * through Kingdom3_Name.
 */
namespace I2.Loc
{
    public static partial class ScriptLocalization
    {
        /// <summary>
        /// Each getter is a single Get call with a literal key, and that literal repeats the
        /// property name character for character. Renaming a property without editing its literal
        /// keeps the old term. Editing only the literal makes the property fetch a different term
        /// while its name stays the same. Nothing is cached, so two reads of the same property in a
        /// row make two separate Get calls.
        /// </summary>
        public static string FuseSpeedPercent_Name { get { return Get("FuseSpeedPercent_Name"); } }
        /// <summary>
        /// FusingProgress comes before Fusing_tab because the order compares character codes: at
        /// the seventh character 'P' (80) is lower than '_' (95). A new member should be placed by
        /// this same rule to keep the list searchable by eye.
        /// </summary>
        public static string FusingProgress { get { return Get("FusingProgress"); } }
        public static string Fusing_tab { get { return Get("Fusing_tab"); } }
        /// <summary>
        /// The GachaChest members share only a prefix in their names. Each one is its own key
        /// passed whole to Get, and no member builds its key from another, so changing one key
        /// leaves the others untouched.
        /// </summary>
        public static string GachaChestButtonFree { get { return Get("GachaChestButtonFree"); } }
        public static string GachaChestButtonGold { get { return Get("GachaChestButtonGold"); } }
        public static string GachaChestClaimReward_Title { get { return Get("GachaChestClaimReward_Title"); } }
        public static string GachaChestInfoReward_Desc { get { return Get("GachaChestInfoReward_Desc"); } }
        public static string GachaChestInfoReward_Title { get { return Get("GachaChestInfoReward_Title"); } }
        public static string GachaChestInfo_Desc { get { return Get("GachaChestInfo_Desc"); } }
        public static string GachaChestTimer_Desc { get { return Get("GachaChestTimer_Desc"); } }
        public static string GachaChestTip { get { return Get("GachaChestTip"); } }
        public static string GachaChest_Desc { get { return Get("GachaChest_Desc"); } }
        public static string GachaChest_Title { get { return Get("GachaChest_Title"); } }
        /// <summary>
        /// The three GameExit_Confirm members are independent lookups. A caller that shows all
        /// three strings makes three Get calls, one per property read.
        /// </summary>
        public static string GameExit_Confirm { get { return Get("GameExit_Confirm"); } }
        public static string GameExit_Confirm_No { get { return Get("GameExit_Confirm_No"); } }
        public static string GameExit_Confirm_Yes { get { return Get("GameExit_Confirm_Yes"); } }
        /// <summary>
        /// GameLanguageSelectorPopup_Tab follows GameExit_Confirm_Yes because "GameL" is compared
        /// with "GameE" and 'L' (76) is greater than 'E' (69).
        /// </summary>
        public static string GameLanguageSelectorPopup_Tab { get { return Get("GameLanguageSelectorPopup_Tab"); } }
        public static string GameRules_ButtonName { get { return Get("GameRules_ButtonName"); } }
        public static string GameRules_Text { get { return Get("GameRules_Text"); } }
        public static string GameRules_Title { get { return Get("GameRules_Title"); } }
        public static string GameUpdate { get { return Get("GameUpdate"); } }
        public static string Garrison { get { return Get("Garrison"); } }
        public static string Garrison2_Desc { get { return Get("Garrison2_Desc"); } }
        public static string Garrison_Desc { get { return Get("Garrison_Desc"); } }
        public static string Garrison_Name { get { return Get("Garrison_Name"); } }
        public static string Garrisons_Tab { get { return Get("Garrisons_Tab"); } }
        /// <summary>
        /// Gem10_Name comes before Gem1_Name because the comparison runs character by character,
        /// not by number: after "Gem1", '0' (48) is lower than '_' (95). The ten Gem members are
        /// separate properties with no index, so code that needs the name for gem number n must map
        /// n to the matching property itself.
        /// </summary>
        public static string Gem10_Name { get { return Get("Gem10_Name"); } }
        public static string Gem1_Name { get { return Get("Gem1_Name"); } }
        public static string Gem2_Name { get { return Get("Gem2_Name"); } }
        public static string Gem3_Name { get { return Get("Gem3_Name"); } }
        public static string Gem4_Name { get { return Get("Gem4_Name"); } }
        public static string Gem5_Name { get { return Get("Gem5_Name"); } }
        public static string Gem6_Name { get { return Get("Gem6_Name"); } }
        public static string Gem7_Name { get { return Get("Gem7_Name"); } }
        public static string Gem8_Name { get { return Get("Gem8_Name"); } }
        public static string Gem9_Name { get { return Get("Gem9_Name"); } }
        /// <summary>
        /// GemBonus follows Gem9_Name because '9' (57) is lower than 'B' (66) at the fourth
        /// character.
        /// </summary>
        public static string GemBonus { get { return Get("GemBonus"); } }
        public static string GemExtractDesc { get { return Get("GemExtractDesc"); } }
        public static string GemExtractKnifeCount { get { return Get("GemExtractKnifeCount"); } }
        public static string GemExtractTitle { get { return Get("GemExtractTitle"); } }
        public static string GemFilterHint { get { return Get("GemFilterHint"); } }
        public static string GemInsertHint { get { return Get("GemInsertHint"); } }
        public static string GemMaxFuseRarityValue_Name { get { return Get("GemMaxFuseRarityValue_Name"); } }
        /// <summary>
        /// GemSlot4InfoContent and GemSlotInfoContent are two distinct keys. The digit version
        /// sorts first because '4' (52) is lower than 'I' (73).
        /// </summary>
        public static string GemSlot4InfoContent { get { return Get("GemSlot4InfoContent"); } }
        public static string GemSlotInfoContent { get { return Get("GemSlotInfoContent"); } }
        /// <summary>
        /// The Gems members follow the GemSlot members because the comparison is case-sensitive:
        /// lowercase 's' (115) is greater than uppercase 'S' (83), so every GemS name sorts before
        /// every Gems name.
        /// </summary>
        public static string GemsFusingSpeedBonusStat { get { return Get("GemsFusingSpeedBonusStat"); } }
        public static string GemsMaxClassAtFusingStat { get { return Get("GemsMaxClassAtFusingStat"); } }
        public static string GemsQuantity_Stat { get { return Get("GemsQuantity_Stat"); } }
        /// <summary>
        /// GeneralBundle_Title follows the Gems members because at the third character 'n' (110) is
        /// greater than 'm' (109).
        /// </summary>
        public static string GeneralBundle_Title { get { return Get("GeneralBundle_Title"); } }
        public static string General_Name { get { return Get("General_Name"); } }
        /// <summary>
        /// General_NameSingle is its own key. It is not built by adding a suffix to General_Name's
        /// key, so the two terms can change independently.
        /// </summary>
        public static string General_NameSingle { get { return Get("General_NameSingle"); } }
        public static string General_Stat { get { return Get("General_Stat"); } }
        /// <summary>
        /// Languages appear as a pair of members, X_LocalName and X_Name, here and again for
        /// Hebrew, Hindi, Italian and Japanese. Both members of a pair are separate Get calls with
        /// separate keys, and _LocalName sorts first because 'L' (76) is lower than 'N' (78).
        /// </summary>
        public static string German_LocalName { get { return Get("German_LocalName"); } }
        public static string German_Name { get { return Get("German_Name"); } }
        public static string GetMore { get { return Get("GetMore"); } }
        public static string GetVIPPoints { get { return Get("GetVIPPoints"); } }
        /// <summary>
        /// Ghost, Ghost_Desert, Ghost_Forest and Ghost_description are four unrelated lookups. The
        /// suffixed keys are not derived from "Ghost" at run time, and Ghost_description sorts
        /// after Ghost_Forest because 'd' (100) is greater than 'F' (70).
        /// </summary>
        public static string Ghost { get { return Get("Ghost"); } }
        public static string Ghost_Desert { get { return Get("Ghost_Desert"); } }
        public static string Ghost_Forest { get { return Get("Ghost_Forest"); } }
        public static string Ghost_description { get { return Get("Ghost_description"); } }
        /// <summary>
        /// The GoTo members come before Gold because the comparison is case-sensitive: 'T' (84) is
        /// lower than 'l' (108) at the third character.
        /// </summary>
        public static string GoToButton_Hint { get { return Get("GoToButton_Hint"); } }
        public static string GoToCoordinatesConfirm { get { return Get("GoToCoordinatesConfirm"); } }
        /// <summary>
        /// The key literals here and in the member two lines below must stay exactly as written.
        /// The lookup uses this exact text, so changing the spelling on only one side changes which
        /// term is fetched.
        /// </summary>
        public static string GoToDissmisButton { get { return Get("GoToDissmisButton"); } }
        public static string GoToManagerieButton { get { return Get("GoToManagerieButton"); } }
        public static string GoToReserchButton { get { return Get("GoToReserchButton"); } }
        /// <summary>
        /// Gold, GoldBundle_Title, GoldSpot, Gold_Name and Gold_amount are five separate keys, and
        /// each returns only its own term. In the order, GoldSpot precedes Gold_Name because 'S'
        /// (83) is lower than '_' (95), and Gold_Name precedes Gold_amount because 'N' (78) is
        /// lower than 'a' (97).
        /// </summary>
        public static string Gold { get { return Get("Gold"); } }
        public static string GoldBundle_Title { get { return Get("GoldBundle_Title"); } }
        public static string GoldFields_Name { get { return Get("GoldFields_Name"); } }
        public static string GoldGenerator { get { return Get("GoldGenerator"); } }
        public static string GoldGenerator_description { get { return Get("GoldGenerator_description"); } }
        public static string GoldMiningSpeedPercent_Name { get { return Get("GoldMiningSpeedPercent_Name"); } }
        public static string GoldOfTheGods_Name { get { return Get("GoldOfTheGods_Name"); } }
        public static string GoldSpot { get { return Get("GoldSpot"); } }
        public static string Gold_Name { get { return Get("Gold_Name"); } }
        public static string Gold_amount { get { return Get("Gold_amount"); } }
        /// <summary>
        /// Goto differs from the GoTo prefix above only by letter case. It is a distinct member
        /// with a distinct key, and it sorts after Gold_amount because 't' (116) is greater than
        /// 'l' (108).
        /// </summary>
        public static string Goto { get { return Get("Goto"); } }
        public static string Graphics { get { return Get("Graphics"); } }
        public static string GroupAttacks { get { return Get("GroupAttacks"); } }
        /// <summary>
        /// The HINT_ members come before HaveText_Hint because the uppercase 'I' (73) in "HI" is
        /// lower than the lowercase 'a' (97) in "Ha". Inside the block the order is again by
        /// character code.
        /// </summary>
        public static string HINT_Academy { get { return Get("HINT_Academy"); } }
        public static string HINT_BottomAlliance { get { return Get("HINT_BottomAlliance"); } }
        public static string HINT_BottomAllianceHelp { get { return Get("HINT_BottomAllianceHelp"); } }
        public static string HINT_BottomChatMode { get { return Get("HINT_BottomChatMode"); } }
        public static string HINT_BottomDailyChest { get { return Get("HINT_BottomDailyChest"); } }
        public static string HINT_BottomFreeShield { get { return Get("HINT_BottomFreeShield"); } }
        public static string HINT_BottomIncomingAttacks { get { return Get("HINT_BottomIncomingAttacks"); } }
        public static string HINT_BottomItems { get { return Get("HINT_BottomItems"); } }
        public static string HINT_BottomKingdom { get { return Get("HINT_BottomKingdom"); } }
        public static string HINT_BottomMail { get { return Get("HINT_BottomMail"); } }
        public static string HINT_BottomMaintenanceChest { get { return Get("HINT_BottomMaintenanceChest"); } }
        public static string HINT_BottomMenu { get { return Get("HINT_BottomMenu"); } }
        public static string HINT_BottomOpenChat { get { return Get("HINT_BottomOpenChat"); } }
        public static string HINT_BottomTroops { get { return Get("HINT_BottomTroops"); } }
        public static string HINT_FullScreenButton { get { return Get("HINT_FullScreenButton"); } }
        /// <summary>
        /// The HINT_Hud members follow HINT_FullScreenButton because "HINT_H" is compared with
        /// "HINT_F" and 'H' (72) is greater than 'F' (70).
        /// </summary>
        public static string HINT_HudAllianceHalls { get { return Get("HINT_HudAllianceHalls"); } }
        public static string HINT_HudBank { get { return Get("HINT_HudBank"); } }
        public static string HINT_HudBoostsShop { get { return Get("HINT_HudBoostsShop"); } }
        public static string HINT_HudCampaign { get { return Get("HINT_HudCampaign"); } }
        public static string HINT_HudDailyBonus { get { return Get("HINT_HudDailyBonus"); } }
        public static string HINT_HudDailyQuests { get { return Get("HINT_HudDailyQuests"); } }
        public static string HINT_HudHero { get { return Get("HINT_HudHero"); } }
        public static string HINT_HudLadders { get { return Get("HINT_HudLadders"); } }
        public static string HINT_HudMinimap { get { return Get("HINT_HudMinimap"); } }
        public static string HINT_HudNews { get { return Get("HINT_HudNews"); } }
        public static string HINT_HudRating { get { return Get("HINT_HudRating"); } }
        public static string HINT_HudSatellites { get { return Get("HINT_HudSatellites"); } }
        public static string HINT_HudSpecialOffer { get { return Get("HINT_HudSpecialOffer"); } }
        public static string HINT_HudSuggestedQuests { get { return Get("HINT_HudSuggestedQuests"); } }
        public static string HINT_HudVip { get { return Get("HINT_HudVip"); } }
        public static string HINT_KingdomAllianceHalls { get { return Get("HINT_KingdomAllianceHalls"); } }
        public static string HINT_KingdomGarrisons { get { return Get("HINT_KingdomGarrisons"); } }
        public static string HINT_KingdomGotoHome { get { return Get("HINT_KingdomGotoHome"); } }
        public static string HINT_KingdomGotoLocation { get { return Get("HINT_KingdomGotoLocation"); } }
        public static string HINT_KingdomMarches { get { return Get("HINT_KingdomMarches"); } }
        public static string HINT_KingdomMarkers { get { return Get("HINT_KingdomMarkers"); } }
        public static string HINT_KingdomSwitchHudMode { get { return Get("HINT_KingdomSwitchHudMode"); } }
        public static string HINT_KingdomWatchTower { get { return Get("HINT_KingdomWatchTower"); } }
        /// <summary>
        /// HINT_KingdomsList and HINT_KingdomsMap sort after HINT_KingdomWatchTower because the
        /// lowercase 's' (115) is greater than every uppercase letter that follows "HINT_Kingdom"
        /// in the members above.
        /// </summary>
        public static string HINT_KingdomsList { get { return Get("HINT_KingdomsList"); } }
        public static string HINT_KingdomsMap { get { return Get("HINT_KingdomsMap"); } }
        public static string HINT_MenuAccounts { get { return Get("HINT_MenuAccounts"); } }
        public static string HINT_MenuBlacklist { get { return Get("HINT_MenuBlacklist"); } }
        public static string HINT_MenuForge { get { return Get("HINT_MenuForge"); } }
        public static string HINT_MenuHelp { get { return Get("HINT_MenuHelp"); } }
        public static string HINT_MenuHowTo { get { return Get("HINT_MenuHowTo"); } }
        public static string HINT_MenuMarches { get { return Get("HINT_MenuMarches"); } }
        public static string HINT_MenuProfile { get { return Get("HINT_MenuProfile"); } }
        public static string HINT_MenuQuests { get { return Get("HINT_MenuQuests"); } }
        public static string HINT_MenuSettings { get { return Get("HINT_MenuSettings"); } }
        public static string HINT_MenuTutorial { get { return Get("HINT_MenuTutorial"); } }
        public static string HINT_MenuWorkshop { get { return Get("HINT_MenuWorkshop"); } }
        public static string HaveText_Hint { get { return Get("HaveText_Hint"); } }
        /// <summary>
        /// HeadCount_Stat and Headcount differ by letter case and suffix, and each sends its own
        /// key. HeadCount_Stat sorts first because 'C' (67) is lower than 'c' (99).
        /// </summary>
        public static string HeadCount_Stat { get { return Get("HeadCount_Stat"); } }
        public static string Headcount { get { return Get("Headcount"); } }
        /// <summary>
        /// Heal, HealTimePercent_Name, Healing_Tab and Health are ordered by their fifth character:
        /// end of string, then 'T' (84), 'i' (105) and 't' (116).
        /// </summary>
        public static string Heal { get { return Get("Heal"); } }
        public static string HealTimePercent_Name { get { return Get("HealTimePercent_Name"); } }
        public static string Healing_Tab { get { return Get("Healing_Tab"); } }
        public static string Health { get { return Get("Health"); } }
        /// <summary>
        /// HealthID, like HeroSkillsInvTabID and the other ID-suffixed members below, is still only
        /// a key passed to Get. The suffix brings no different lookup path in this class.
        /// </summary>
        public static string HealthID { get { return Get("HealthID"); } }
        public static string Hebrew_LocalName { get { return Get("Hebrew_LocalName"); } }
        public static string Hebrew_Name { get { return Get("Hebrew_Name"); } }
        public static string Helmets { get { return Get("Helmets"); } }
        public static string Helmets_Name { get { return Get("Helmets_Name"); } }
        public static string Help { get { return Get("Help"); } }
        public static string HelpAll { get { return Get("HelpAll"); } }
        public static string HelpHint { get { return Get("HelpHint"); } }
        public static string HelpMembers { get { return Get("HelpMembers"); } }
        /// <summary>
        /// The Hero members run in strict character order, for example HeroAttackPercent before
        /// HeroAway because 't' (116) is lower than 'w' (119) at the sixth character.
        /// </summary>
        public static string Hero { get { return Get("Hero"); } }
        public static string HeroAttackPercent_CategoryDesc { get { return Get("HeroAttackPercent_CategoryDesc"); } }
        public static string HeroAttackPercent_Desc { get { return Get("HeroAttackPercent_Desc"); } }
        public static string HeroAttackPercent_Name { get { return Get("HeroAttackPercent_Name"); } }
        public static string HeroAway_caption { get { return Get("HeroAway_caption"); } }
        public static string HeroAway_description { get { return Get("HeroAway_description"); } }
        public static string HeroBonusesTitle { get { return Get("HeroBonusesTitle"); } }
        public static string HeroChangeSkin_Tab { get { return Get("HeroChangeSkin_Tab"); } }
        public static string HeroChengeSckin_Info { get { return Get("HeroChengeSckin_Info"); } }
        public static string HeroCopyFlag_Desc { get { return Get("HeroCopyFlag_Desc"); } }
        public static string HeroCopyFlag_Name { get { return Get("HeroCopyFlag_Name"); } }
        public static string HeroCriticalHitChancePercent_Name { get { return Get("HeroCriticalHitChancePercent_Name"); } }
        /// <summary>
        /// HeroEnergyCostPercentEvent_Desc precedes HeroEnergyCostPercent_Desc1 because, after the
        /// shared "HeroEnergyCostPercent", 'E' (69) is lower than '_' (95).
        /// </summary>
        public static string HeroEnergyCostPercentEvent_Desc { get { return Get("HeroEnergyCostPercentEvent_Desc"); } }
        public static string HeroEnergyCostPercent_Desc1 { get { return Get("HeroEnergyCostPercent_Desc1"); } }
        public static string HeroEnergyCostPercent_Name { get { return Get("HeroEnergyCostPercent_Name"); } }
        public static string HeroEnergyMaxValue_Name { get { return Get("HeroEnergyMaxValue_Name"); } }
        public static string HeroEnergyRegenerationPercent_Name { get { return Get("HeroEnergyRegenerationPercent_Name"); } }
        /// <summary>
        /// HeroEquipmentProvider_Name follows the HeroEnergy members because "HeroEq" is compared
        /// with "HeroEn" and 'q' (113) is greater than 'n' (110).
        /// </summary>
        public static string HeroEquipmentProvider_Name { get { return Get("HeroEquipmentProvider_Name"); } }
        public static string HeroHouse2_Desc { get { return Get("HeroHouse2_Desc"); } }
        public static string HeroHouse_Desc { get { return Get("HeroHouse_Desc"); } }
        public static string HeroHouse_Name { get { return Get("HeroHouse_Name"); } }
        public static string HeroIsOutOfTown { get { return Get("HeroIsOutOfTown"); } }
        public static string HeroLevelUpHint { get { return Get("HeroLevelUpHint"); } }
        /// <summary>
        /// HeroLevelUpHint and HeroLevel_Hint are separate keys. The first sorts first because 'U'
        /// (85) is lower than '_' (95).
        /// </summary>
        public static string HeroLevel_Hint { get { return Get("HeroLevel_Hint"); } }
        public static string HeroNoEquipmentContent { get { return Get("HeroNoEquipmentContent"); } }
        public static string HeroSets_Tab { get { return Get("HeroSets_Tab"); } }
        public static string HeroSkills { get { return Get("HeroSkills"); } }
        public static string HeroSkillsInvTab { get { return Get("HeroSkillsInvTab"); } }
        /// <summary>
        /// HeroSkillsInvTab and HeroSkillsInvTabID, and likewise the two MainTab members, are
        /// distinct lookups. The ID version is a longer key and sorts right after its shorter
        /// prefix.
        /// </summary>
        public static string HeroSkillsInvTabID { get { return Get("HeroSkillsInvTabID"); } }
        public static string HeroSkillsMainTab { get { return Get("HeroSkillsMainTab"); } }
        public static string HeroSkillsMainTabID { get { return Get("HeroSkillsMainTabID"); } }
        public static string HeroSkillsWindowTitleID { get { return Get("HeroSkillsWindowTitleID"); } }
        public static string HeroSpeedPercent_Name { get { return Get("HeroSpeedPercent_Name"); } }
        public static string HeroSustainedAttacksNumberValue_Name { get { return Get("HeroSustainedAttacksNumberValue_Name"); } }
        public static string HeroTalentProvider_Name { get { return Get("HeroTalentProvider_Name"); } }
        public static string HeroWindowTitleID { get { return Get("HeroWindowTitleID"); } }
        public static string HeroXPGainPercent_Desc { get { return Get("HeroXPGainPercent_Desc"); } }
        public static string HeroXPGainPercent_Name { get { return Get("HeroXPGainPercent_Name"); } }
        /// <summary>
        /// Hero_Stat and Hero_Tab follow HeroXPGainPercent_Name because 'X' (88) is lower than '_'
        /// (95). HerosExperienceBonusStat then follows them because 's' (115) is greater than '_'.
        /// </summary>
        public static string Hero_Stat { get { return Get("Hero_Stat"); } }
        public static string Hero_Tab { get { return Get("Hero_Tab"); } }
        public static string HerosExperienceBonusStat { get { return Get("HerosExperienceBonusStat"); } }
        public static string HerosLevel { get { return Get("HerosLevel"); } }
        public static string HewersCamp_Name { get { return Get("HewersCamp_Name"); } }
        public static string HighestGemRarity { get { return Get("HighestGemRarity"); } }
        public static string Hindi_LocalName { get { return Get("Hindi_LocalName"); } }
        public static string Hindi_Name { get { return Get("Hindi_Name"); } }
        /// <summary>
        /// Hint_1 follows Hindi_Name because "Hint" is compared with "Hind" and 't' (116) is
        /// greater than 'd' (100).
        /// </summary>
        public static string Hint_1 { get { return Get("Hint_1"); } }
        /// <summary>
        /// The Hospital members are ordered by the character after "Hospital": '2' (50), then 'C'
        /// (67), 'H' (72) and '_' (95). That is why Hospital2_Desc leads and Hospital_Queue closes
        /// the group.
        /// </summary>
        public static string Hospital2_Desc { get { return Get("Hospital2_Desc"); } }
        public static string HospitalCapacityStat { get { return Get("HospitalCapacityStat"); } }
        public static string HospitalCapacityValue_Name { get { return Get("HospitalCapacityValue_Name"); } }
        public static string HospitalHealing_Desc { get { return Get("HospitalHealing_Desc"); } }
        public static string Hospital_CantDestroy { get { return Get("Hospital_CantDestroy"); } }
        public static string Hospital_Desc { get { return Get("Hospital_Desc"); } }
        public static string Hospital_Name { get { return Get("Hospital_Name"); } }
        public static string Hospital_Queue { get { return Get("Hospital_Queue"); } }
        /// <summary>
        /// The four HourFormat members are independent lookups. No count or plural choice happens
        /// in this class, so a caller reading one of them triggers only that one Get call.
        /// </summary>
        public static string HourFormat { get { return Get("HourFormat"); } }
        public static string HourFormatLong { get { return Get("HourFormatLong"); } }
        public static string HourFormatLongFew { get { return Get("HourFormatLongFew"); } }
        public static string HourFormatLongSingle { get { return Get("HourFormatLongSingle"); } }
        public static string HowToPlay { get { return Get("HowToPlay"); } }
        /// <summary>
        /// The In*Minutes and In*Hour members follow character order, not time order:
        /// In10Minutes_Name, In1Hour_Name, In20Minutes_Name, In8Hour_Name, since '0' (48) is lower
        /// than 'H' (72) and '1' (49) is lower than '2' (50). InCity follows because '8' (56) is
        /// lower than 'C' (67).
        /// </summary>
        public static string In10Minutes_Name { get { return Get("In10Minutes_Name"); } }
        public static string In1Hour_Name { get { return Get("In1Hour_Name"); } }
        public static string In20Minutes_Name { get { return Get("In20Minutes_Name"); } }
        public static string In8Hour_Name { get { return Get("In8Hour_Name"); } }
        public static string InCity { get { return Get("InCity"); } }
        /// <summary>
        /// InStock and In_stoke are two different keys, so each may return a different term.
        /// In_stoke sorts after InTheTown_Tab because 'T' (84) is lower than '_' (95), and Inactive
        /// follows because '_' is lower than 'a' (97).
        /// </summary>
        public static string InStock { get { return Get("InStock"); } }
        public static string InTheTown_Tab { get { return Get("InTheTown_Tab"); } }
        public static string In_stoke { get { return Get("In_stoke"); } }
        public static string Inactive { get { return Get("Inactive"); } }
        public static string Inactive_Hint { get { return Get("Inactive_Hint"); } }
        public static string IncomingAttacks { get { return Get("IncomingAttacks"); } }
        public static string Incoming_Hint { get { return Get("Incoming_Hint"); } }
        /// <summary>
        /// Infantry1 to Infantry4 each have a _desc and a _name member, with _desc first because
        /// 'd' (100) is lower than 'n' (110). The cost members below run from T1 to T5, so the two
        /// numbered runs differ in length and cannot share one loop bound.
        /// </summary>
        public static string Infantry1_desc { get { return Get("Infantry1_desc"); } }
        public static string Infantry1_name { get { return Get("Infantry1_name"); } }
        public static string Infantry2_desc { get { return Get("Infantry2_desc"); } }
        public static string Infantry2_name { get { return Get("Infantry2_name"); } }
        public static string Infantry3_desc { get { return Get("Infantry3_desc"); } }
        public static string Infantry3_name { get { return Get("Infantry3_name"); } }
        public static string Infantry4_desc { get { return Get("Infantry4_desc"); } }
        public static string Infantry4_name { get { return Get("Infantry4_name"); } }
        public static string InfantryAttackPercent_Name { get { return Get("InfantryAttackPercent_Name"); } }
        public static string InfantryDefencePercent_Name { get { return Get("InfantryDefencePercent_Name"); } }
        public static string InfantryT1CostPercent_Name { get { return Get("InfantryT1CostPercent_Name"); } }
        public static string InfantryT2CostPercent_Name { get { return Get("InfantryT2CostPercent_Name"); } }
        public static string InfantryT3CostPercent_Name { get { return Get("InfantryT3CostPercent_Name"); } }
        public static string InfantryT4CostPercent_Name { get { return Get("InfantryT4CostPercent_Name"); } }
        public static string InfantryT5CostPercent_Name { get { return Get("InfantryT5CostPercent_Name"); } }
        /// <summary>
        /// Infantry_name follows InfantryT5CostPercent_Name because 'T' (84) is lower than '_'
        /// (95). It is a separate key from the numbered Infantry*_name members.
        /// </summary>
        public static string Infantry_name { get { return Get("Infantry_name"); } }
        public static string Influence { get { return Get("Influence"); } }
        /// <summary>
        /// The six InfluenceGoal description members split into Alliance1 to Alliance3 and
        /// Personal1 to Personal3, and InfluenceGoal_Name follows them because 'P' (80) is lower
        /// than '_' (95). The InvadersGoal members below repeat this same shape.
        /// </summary>
        public static string InfluenceGoalAlliance1_Desc { get { return Get("InfluenceGoalAlliance1_Desc"); } }
        public static string InfluenceGoalAlliance2_Desc { get { return Get("InfluenceGoalAlliance2_Desc"); } }
        public static string InfluenceGoalAlliance3_Desc { get { return Get("InfluenceGoalAlliance3_Desc"); } }
        public static string InfluenceGoalPersonal1_Desc { get { return Get("InfluenceGoalPersonal1_Desc"); } }
        public static string InfluenceGoalPersonal2_Desc { get { return Get("InfluenceGoalPersonal2_Desc"); } }
        public static string InfluenceGoalPersonal3_Desc { get { return Get("InfluenceGoalPersonal3_Desc"); } }
        public static string InfluenceGoal_Name { get { return Get("InfluenceGoal_Name"); } }
        public static string InfluenceWithDots { get { return Get("InfluenceWithDots"); } }
        public static string Influence_Hint { get { return Get("Influence_Hint"); } }
        public static string Influence_Stat { get { return Get("Influence_Stat"); } }
        /// <summary>
        /// Info, Info_tab and Information are three separate keys. Information comes after Info_tab
        /// because '_' (95) is lower than 'r' (114).
        /// </summary>
        public static string Info { get { return Get("Info"); } }
        public static string Info_tab { get { return Get("Info_tab"); } }
        public static string Information { get { return Get("Information"); } }
        public static string InlayInfo { get { return Get("InlayInfo"); } }
        public static string Inlay_Tab { get { return Get("Inlay_Tab"); } }
        public static string InsertGem { get { return Get("InsertGem"); } }
        public static string Instantly { get { return Get("Instantly"); } }
        /// <summary>
        /// InvaderSpot precedes Invader_Name ('S' 83 is lower than '_' 95), and Invader_Name
        /// precedes every Invaders member ('_' 95 is lower than 's' 115).
        /// </summary>
        public static string InvaderSpot { get { return Get("InvaderSpot"); } }
        public static string Invader_Name { get { return Get("Invader_Name"); } }
        public static string InvadersGoalAlliance1_Desc { get { return Get("InvadersGoalAlliance1_Desc"); } }
        public static string InvadersGoalAlliance2_Desc { get { return Get("InvadersGoalAlliance2_Desc"); } }
        public static string InvadersGoalAlliance3_Desc { get { return Get("InvadersGoalAlliance3_Desc"); } }
        public static string InvadersGoalPersonal1_Desc { get { return Get("InvadersGoalPersonal1_Desc"); } }
        public static string InvadersGoalPersonal2_Desc { get { return Get("InvadersGoalPersonal2_Desc"); } }
        public static string InvadersGoalPersonal3_Desc { get { return Get("InvadersGoalPersonal3_Desc"); } }
        public static string InvadersGoal_Name { get { return Get("InvadersGoal_Name"); } }
        public static string InvadersLair_Name { get { return Get("InvadersLair_Name"); } }
        public static string Invaders_Desc { get { return Get("Invaders_Desc"); } }
        public static string Invaders_Name { get { return Get("Invaders_Name"); } }
        /// <summary>
        /// InvalidSpot follows the Invaders members because "Inval" is compared with "Invad" and
        /// 'l' (108) is greater than 'd' (100).
        /// </summary>
        public static string InvalidSpot { get { return Get("InvalidSpot"); } }
        public static string InventoryItemsSort { get { return Get("InventoryItemsSort"); } }
        public static string InviteToAlliance { get { return Get("InviteToAlliance"); } }
        /// <summary>
        /// The Iron members are each an independent key. Iron_Name, Iron_Stat and Iron_amount close
        /// the group because '_' (95) is greater than every uppercase letter that follows "Iron" in
        /// the members before them.
        /// </summary>
        public static string IronDeposits_Name { get { return Get("IronDeposits_Name"); } }
        public static string IronGenerator { get { return Get("IronGenerator"); } }
        public static string IronGenerator_description { get { return Get("IronGenerator_description"); } }
        public static string IronProductionByBuildingsPerHourValue_Name { get { return Get("IronProductionByBuildingsPerHourValue_Name"); } }
        public static string IronProductionSpeedPercent_CategoryDesc { get { return Get("IronProductionSpeedPercent_CategoryDesc"); } }
        public static string IronProductionSpeedPercent_Desc { get { return Get("IronProductionSpeedPercent_Desc"); } }
        public static string IronProductionSpeedPercent_Name { get { return Get("IronProductionSpeedPercent_Name"); } }
        public static string IronSpot { get { return Get("IronSpot"); } }
        public static string Iron_Name { get { return Get("Iron_Name"); } }
        public static string Iron_Stat { get { return Get("Iron_Stat"); } }
        public static string Iron_amount { get { return Get("Iron_amount"); } }
        public static string Italian_LocalName { get { return Get("Italian_LocalName"); } }
        public static string Italian_Name { get { return Get("Italian_Name"); } }
        /// <summary>
        /// ItemTierUnlock_Name precedes the Items members because 'T' (84) is lower than 's' (115).
        /// Items_Tab comes last in that group because '_' (95) is greater than 'B', 'Q' and 'S'.
        /// </summary>
        public static string ItemTierUnlock_Name { get { return Get("ItemTierUnlock_Name"); } }
        public static string ItemsButton_Name { get { return Get("ItemsButton_Name"); } }
        public static string ItemsQuantity_Stat { get { return Get("ItemsQuantity_Stat"); } }
        public static string ItemsShop_Tab { get { return Get("ItemsShop_Tab"); } }
        public static string ItemsStoreTabNoItemsInCategory { get { return Get("ItemsStoreTabNoItemsInCategory"); } }
        public static string Items_Tab { get { return Get("Items_Tab"); } }
        public static string Japanese_LocalName { get { return Get("Japanese_LocalName"); } }
        public static string Japanese_Name { get { return Get("Japanese_Name"); } }
        /// <summary>
        /// JointAttack members follow JoinToAttackTextInfo because the lowercase 't' (116) is
        /// greater than the uppercase 'T' (84) at the fifth character. Join and Joint are unrelated
        /// keys.
        /// </summary>
        public static string Join { get { return Get("Join"); } }
        public static string JoinAttackMarch { get { return Get("JoinAttackMarch"); } }
        public static string JoinToAttackTextInfo { get { return Get("JoinToAttackTextInfo"); } }
        public static string JointAttackCancelled_Report { get { return Get("JointAttackCancelled_Report"); } }
        public static string JointAttackEnded_Report { get { return Get("JointAttackEnded_Report"); } }
        public static string JointAttackJoin { get { return Get("JointAttackJoin"); } }
        public static string JointAttackParticipantMarch { get { return Get("JointAttackParticipantMarch"); } }
        public static string JointAttackRecallInfo { get { return Get("JointAttackRecallInfo"); } }
        public static string JointAttackRejectInfo { get { return Get("JointAttackRejectInfo"); } }
        public static string JointAttackTabTitle { get { return Get("JointAttackTabTitle"); } }
        public static string KillWoundedContentConfirm { get { return Get("KillWoundedContentConfirm"); } }
        public static string KillWoundedContentText { get { return Get("KillWoundedContentText"); } }
        /// <summary>
        /// The Kingdom members follow character order, not numeric order: Kingdom10_Name to
        /// Kingdom19_Name, then Kingdom1_Name, Kingdom20_Name, Kingdom2_Name and Kingdom3_Name.
        /// After "Kingdom1", '0' to '9' (48 to 57) are all lower than '_' (95). Each is a fixed
        /// property, so code that picks a kingdom name by number must choose the property itself.
        /// </summary>
        public static string Kingdom { get { return Get("Kingdom"); } }
        public static string Kingdom10_Name { get { return Get("Kingdom10_Name"); } }
        public static string Kingdom11_Name { get { return Get("Kingdom11_Name"); } }
        public static string Kingdom12_Name { get { return Get("Kingdom12_Name"); } }
        public static string Kingdom13_Name { get { return Get("Kingdom13_Name"); } }
        public static string Kingdom14_Name { get { return Get("Kingdom14_Name"); } }
        public static string Kingdom15_Name { get { return Get("Kingdom15_Name"); } }
        public static string Kingdom16_Name { get { return Get("Kingdom16_Name"); } }
        public static string Kingdom17_Name { get { return Get("Kingdom17_Name"); } }
        public static string Kingdom18_Name { get { return Get("Kingdom18_Name"); } }
        public static string Kingdom19_Name { get { return Get("Kingdom19_Name"); } }
        public static string Kingdom1_Name { get { return Get("Kingdom1_Name"); } }
        public static string Kingdom20_Name { get { return Get("Kingdom20_Name"); } }
        public static string Kingdom2_Name { get { return Get("Kingdom2_Name"); } }
        /// <summary>
        /// Kingdom3_Name is the last member in this range. It follows Kingdom2_Name because '3'
        /// (51) is greater than '2' (50), and it sends its own key to Get like every other getter
        /// here.
        /// </summary>
        public static string Kingdom3_Name { get { return Get("Kingdom3_Name"); } }
    }
}
