/*
 * Exposes localized UI text as static string properties, each a one-line getter that passes a
 * fixed term key to ScriptLocalization.Get and returns the result unchanged. Terms grouped under
 * the nested Campaign class are looked up with "Campaign/" in front of the property name. Terms
 * declared directly on ScriptLocalization use the property name itself as the key. No state is
 * held and there is no initialization order to respect, because every read of a property makes a
 * fresh Get call.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Campaign
		{
			/// <summary>
			/// Nothing is cached here. A caller that stores the returned string keeps that value,
			/// while a new read returns whatever Get gives at that moment. The string literal, not
			/// the property name, decides which term is fetched. Renaming the property leaves the
			/// lookup as it was, but editing the literal changes the term. The compiler cannot
			/// check that a term with that key exists.
			/// </summary>
			public static string A_CaptureSatellites_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_CaptureSatellites_ActionButtonText"); } }
			/// <summary>
			/// In this class the "Campaign/" prefix matches the nested class name, and the text
			/// after the slash equals the property name. For example,
			/// A_CollectRssInBattle_ActionButtonText reads the key
			/// "Campaign/A_CollectRssInBattle_ActionButtonText". Keeping both halves in step lets a
			/// maintainer go from a property to its term and back.
			/// </summary>
			public static string A_CollectRssInBattle_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_CollectRssInBattle_ActionButtonText"); } }
			public static string A_DefeatSharedNpcCity_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_DefeatSharedNpcCity_ActionButtonText"); } }
			public static string A_DestroyDynamicNpcVillage_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_DestroyDynamicNpcVillage_ActionButtonText"); } }
			public static string A_DestroyNpcVillage_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_DestroyNpcVillage_ActionButtonText"); } }
			/// <summary>
			/// Some actions have a Desc and Name pair next to their ActionButtonText, while others
			/// have only the button text. Each key stands alone, so giving another action a Desc
			/// means adding a new property with its own full literal key.
			/// </summary>
			public static string A_DestroyNpcVillage_Desc { get { return ScriptLocalization.Get ("Campaign/A_DestroyNpcVillage_Desc"); } }
			public static string A_DestroyNpcVillage_Name { get { return ScriptLocalization.Get ("Campaign/A_DestroyNpcVillage_Name"); } }
			public static string A_DoResearch_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_DoResearch_ActionButtonText"); } }
			public static string A_FarmAny_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_FarmAny_ActionButtonText"); } }
			public static string A_FarmAny_Desc { get { return ScriptLocalization.Get ("Campaign/A_FarmAny_Desc"); } }
			public static string A_FarmAny_Name { get { return ScriptLocalization.Get ("Campaign/A_FarmAny_Name"); } }
			public static string A_FarmPassiveNpcRuins_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_FarmPassiveNpcRuins_ActionButtonText"); } }
			public static string A_FarmTrollSpot_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_FarmTrollSpot_ActionButtonText"); } }
			/// <summary>
			/// The HaveArmy, HaveBuilding and MonsterHpDamaged entries each come as three separate
			/// terms. A screen that shows name, description and button reads three properties, and
			/// each read is its own Get call.
			/// </summary>
			public static string A_HaveArmy_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_HaveArmy_ActionButtonText"); } }
			public static string A_HaveArmy_Desc { get { return ScriptLocalization.Get ("Campaign/A_HaveArmy_Desc"); } }
			public static string A_HaveArmy_Name { get { return ScriptLocalization.Get ("Campaign/A_HaveArmy_Name"); } }
			public static string A_HaveBuilding_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_HaveBuilding_ActionButtonText"); } }
			public static string A_HaveBuilding_Desc { get { return ScriptLocalization.Get ("Campaign/A_HaveBuilding_Desc"); } }
			public static string A_HaveBuilding_Name { get { return ScriptLocalization.Get ("Campaign/A_HaveBuilding_Name"); } }
			public static string A_HelpNpc_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_HelpNpc_ActionButtonText"); } }
			public static string A_KillSpecificMonsters_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_KillSpecificMonsters_ActionButtonText"); } }
			public static string A_KillTroll_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_KillTroll_ActionButtonText"); } }
			public static string A_MonsterHpDamaged_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_MonsterHpDamaged_ActionButtonText"); } }
			public static string A_MonsterHpDamaged_Desc { get { return ScriptLocalization.Get ("Campaign/A_MonsterHpDamaged_Desc"); } }
			public static string A_MonsterHpDamaged_Name { get { return ScriptLocalization.Get ("Campaign/A_MonsterHpDamaged_Name"); } }
			public static string A_SendResources_ActionButtonText { get { return ScriptLocalization.Get ("Campaign/A_SendResources_ActionButtonText"); } }
			/// <summary>
			/// The C_ entries use the same "Campaign/" prefix as the A_ entries and come after them
			/// in ordinal key order, since 'A' (0x41) is below 'C' (0x43). This order only helps
			/// readability; no lookup depends on where a property is declared.
			/// </summary>
			public static string C_CitadelNpc_Desc { get { return ScriptLocalization.Get ("Campaign/C_CitadelNpc_Desc"); } }
			public static string C_CitadelNpc_Name { get { return ScriptLocalization.Get ("Campaign/C_CitadelNpc_Name"); } }
			public static string C_ProgressCompleted { get { return ScriptLocalization.Get ("Campaign/C_ProgressCompleted"); } }
			public static string C_QuestReward_Text { get { return ScriptLocalization.Get ("Campaign/C_QuestReward_Text"); } }
			/// <summary>
			/// Campaign_Notification comes after C_QuestReward_Text because, at the second
			/// character, '_' (0x5F) is below 'a' (0x61) in ordinal comparison.
			/// </summary>
			public static string Campaign_Notification { get { return ScriptLocalization.Get ("Campaign/Campaign_Notification"); } }
			public static string Campaign_Tutorial1 { get { return ScriptLocalization.Get ("Campaign/Campaign_Tutorial1"); } }
			/// <summary>
			/// Acts 10 through 14 of chapter 1 each expose four terms, Desc, Name, Task and
			/// Task_Short, with keys of the form "Campaign/Chapter1_Act{n}_{part}". For example,
			/// Act12's short task reads "Campaign/Chapter1_Act12_Task_Short". Task sorts before
			/// Task_Short because the shorter string is a prefix of the longer one. Since the keys
			/// are literals, these properties cannot pick an act by a run-time number. Code that
			/// needs that must build the key itself and call Get.
			/// </summary>
			public static string Chapter1_Act10_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act10_Desc"); } }
			public static string Chapter1_Act10_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act10_Name"); } }
			public static string Chapter1_Act10_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act10_Task"); } }
			public static string Chapter1_Act10_Task_Short { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act10_Task_Short"); } }
			public static string Chapter1_Act11_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act11_Desc"); } }
			public static string Chapter1_Act11_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act11_Name"); } }
			public static string Chapter1_Act11_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act11_Task"); } }
			public static string Chapter1_Act11_Task_Short { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act11_Task_Short"); } }
			public static string Chapter1_Act12_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act12_Desc"); } }
			public static string Chapter1_Act12_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act12_Name"); } }
			public static string Chapter1_Act12_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act12_Task"); } }
			public static string Chapter1_Act12_Task_Short { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act12_Task_Short"); } }
			public static string Chapter1_Act13_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act13_Desc"); } }
			public static string Chapter1_Act13_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act13_Name"); } }
			public static string Chapter1_Act13_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act13_Task"); } }
			public static string Chapter1_Act13_Task_Short { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act13_Task_Short"); } }
			public static string Chapter1_Act14_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act14_Desc"); } }
			public static string Chapter1_Act14_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act14_Name"); } }
			public static string Chapter1_Act14_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act14_Task"); } }
			public static string Chapter1_Act14_Task_Short { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act14_Task_Short"); } }
			/// <summary>
			/// Act15 has three properties in this class, Desc, Name and Task, with keys following
			/// the same pattern as the earlier acts.
			/// </summary>
			public static string Chapter1_Act15_Desc { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act15_Desc"); } }
			public static string Chapter1_Act15_Name { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act15_Name"); } }
			public static string Chapter1_Act15_Task { get { return ScriptLocalization.Get ("Campaign/Chapter1_Act15_Task"); } }
		}
		/// <summary>
		/// From here on, members sit directly on ScriptLocalization rather than on Campaign, and
		/// their keys carry no category prefix. The key is exactly the property name, so Upgrade
		/// reads the term "Upgrade". A term filed under a category would need its "Category/"
		/// prefix written into the literal, as the Campaign entries do.
		/// </summary>
		public static string Upgrade { get { return ScriptLocalization.Get ("Upgrade"); } }
		public static string UpgradeCondition_Hint1 { get { return ScriptLocalization.Get ("UpgradeCondition_Hint1"); } }
		public static string UpgradeCondition_Hint2 { get { return ScriptLocalization.Get ("UpgradeCondition_Hint2"); } }
		public static string UpgradePanelTitle { get { return ScriptLocalization.Get ("UpgradePanelTitle"); } }
		public static string UpgradeProgress { get { return ScriptLocalization.Get ("UpgradeProgress"); } }
		public static string UpgradeToLevel_Hint { get { return ScriptLocalization.Get ("UpgradeToLevel_Hint"); } }
		public static string UpgradingInProcess { get { return ScriptLocalization.Get ("UpgradingInProcess"); } }
		public static string UpgradingInProcessPopupTitle { get { return ScriptLocalization.Get ("UpgradingInProcessPopupTitle"); } }
		/// <summary>
		/// Ordinal order puts UpkeepID before Upkeep_Stat because 'I' (0x49) is below '_' (0x5F).
		/// The same rule orders Villa2_Desc, VillaResourceCapacity and Villa_Desc, since '2' (0x32)
		/// &lt; 'R' (0x52) &lt; '_' (0x5F).
		/// </summary>
		public static string UpkeepID { get { return ScriptLocalization.Get ("UpkeepID"); } }
		public static string Upkeep_Stat { get { return ScriptLocalization.Get ("Upkeep_Stat"); } }
		public static string UserChangeName { get { return ScriptLocalization.Get ("UserChangeName"); } }
		public static string UserCity { get { return ScriptLocalization.Get ("UserCity"); } }
		public static string UserIsBanned { get { return ScriptLocalization.Get ("UserIsBanned"); } }
		public static string UserIsOffline { get { return ScriptLocalization.Get ("UserIsOffline"); } }
		public static string UserLinkedDate { get { return ScriptLocalization.Get ("UserLinkedDate"); } }
		public static string UserMenuTitle { get { return ScriptLocalization.Get ("UserMenuTitle"); } }
		public static string UserParticipantKind_Name { get { return ScriptLocalization.Get ("UserParticipantKind_Name"); } }
		public static string UserRegisteredDate { get { return ScriptLocalization.Get ("UserRegisteredDate"); } }
		/// <summary>
		/// The VIP-prefixed names come before VKCommunity, ViewMessage and the Villa entries, while
		/// the Vip-prefixed ones come after. Uppercase 'I' (0x49) and 'K' (0x4B) sort below
		/// lowercase 'i' (0x69), and "Vie" &lt; "Vil" &lt; "Vip".
		/// </summary>
		public static string VIPLevelBonuses { get { return ScriptLocalization.Get ("VIPLevelBonuses"); } }
		public static string VIPLevelRequirements { get { return ScriptLocalization.Get ("VIPLevelRequirements"); } }
		public static string VIPStatus { get { return ScriptLocalization.Get ("VIPStatus"); } }
		public static string VIP_Tab { get { return ScriptLocalization.Get ("VIP_Tab"); } }
		public static string VKCommunity { get { return ScriptLocalization.Get ("VKCommunity"); } }
		public static string ViewMessage { get { return ScriptLocalization.Get ("ViewMessage"); } }
		public static string Villa2_Desc { get { return ScriptLocalization.Get ("Villa2_Desc"); } }
		public static string VillaResourceCapacity { get { return ScriptLocalization.Get ("VillaResourceCapacity"); } }
		public static string Villa_Desc { get { return ScriptLocalization.Get ("Villa_Desc"); } }
		public static string Villa_Name { get { return ScriptLocalization.Get ("Villa_Name"); } }
		public static string VipBonus_Stat { get { return ScriptLocalization.Get ("VipBonus_Stat"); } }
		public static string VipExtraQuestsValue_Name { get { return ScriptLocalization.Get ("VipExtraQuestsValue_Name"); } }
		public static string VipIconFlag_Name { get { return ScriptLocalization.Get ("VipIconFlag_Name"); } }
		public static string VipLevels { get { return ScriptLocalization.Get ("VipLevels"); } }
		public static string VipPointsLeftDescription { get { return ScriptLocalization.Get ("VipPointsLeftDescription"); } }
		public static string VipProvider_Name { get { return ScriptLocalization.Get ("VipProvider_Name"); } }
		public static string VipStatusInfo { get { return ScriptLocalization.Get ("VipStatusInfo"); } }
		public static string WallDefencePercent_Name { get { return ScriptLocalization.Get ("WallDefencePercent_Name"); } }
		public static string Walls2_Desc { get { return ScriptLocalization.Get ("Walls2_Desc"); } }
		public static string Walls_Desc { get { return ScriptLocalization.Get ("Walls_Desc"); } }
		public static string Walls_Name { get { return ScriptLocalization.Get ("Walls_Name"); } }
		/// <summary>
		/// Warrior_Name and Warrior_NameSingle are separate terms. Nothing here chooses between
		/// them, so the caller reads whichever property fits its count.
		/// </summary>
		public static string Warrior_Name { get { return ScriptLocalization.Get ("Warrior_Name"); } }
		public static string Warrior_NameSingle { get { return ScriptLocalization.Get ("Warrior_NameSingle"); } }
		/// <summary>
		/// WarriorsTrainingSpeedBonusStat comes after the Warrior_ entries because '_' (0x5F) is
		/// below 's' (0x73).
		/// </summary>
		public static string WarriorsTrainingSpeedBonusStat { get { return ScriptLocalization.Get ("WarriorsTrainingSpeedBonusStat"); } }
		public static string WarriorsType_Stat { get { return ScriptLocalization.Get ("WarriorsType_Stat"); } }
		public static string WatchTower2_Desc { get { return ScriptLocalization.Get ("WatchTower2_Desc"); } }
		public static string WatchTowerRangeValue_Name { get { return ScriptLocalization.Get ("WatchTowerRangeValue_Name"); } }
		public static string WatchTower_Desc { get { return ScriptLocalization.Get ("WatchTower_Desc"); } }
		public static string WatchTower_Name { get { return ScriptLocalization.Get ("WatchTower_Name"); } }
		/// <summary>
		/// The numeric suffixes on these keys sort as text, not as numbers, so
		/// WatchtowerBonusDescription11 comes before WatchtowerBonusDescription3 because '1' (0x31)
		/// is below '3' (0x33). A caller that selects one by a numeric level must map that number
		/// to the matching property itself, since nothing here turns an integer into a key.
		/// </summary>
		public static string WatchtowerBonusDescription1 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription1"); } }
		public static string WatchtowerBonusDescription11 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription11"); } }
		public static string WatchtowerBonusDescription13 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription13"); } }
		public static string WatchtowerBonusDescription15 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription15"); } }
		public static string WatchtowerBonusDescription17 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription17"); } }
		public static string WatchtowerBonusDescription19 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription19"); } }
		public static string WatchtowerBonusDescription21 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription21"); } }
		public static string WatchtowerBonusDescription3 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription3"); } }
		public static string WatchtowerBonusDescription5 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription5"); } }
		public static string WatchtowerBonusDescription7 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription7"); } }
		public static string WatchtowerBonusDescription9 { get { return ScriptLocalization.Get ("WatchtowerBonusDescription9"); } }
		public static string Water { get { return ScriptLocalization.Get ("Water"); } }
		/// <summary>
		/// WeakID and weak_against are unrelated properties with separate keys. They sort far apart
		/// because 'W' and 'w' fall on opposite sides of the ordinal split between uppercase and
		/// lowercase.
		/// </summary>
		public static string WeakID { get { return ScriptLocalization.Get ("WeakID"); } }
		public static string Weapon { get { return ScriptLocalization.Get ("Weapon"); } }
		public static string Weapon_Name { get { return ScriptLocalization.Get ("Weapon_Name"); } }
		/// <summary>
		/// The minigame description and Webgl_Slide1_Text through Webgl_Slide8_Text are individual
		/// terms. A caller stepping through slides by index has to map each index to one of these
		/// eight properties, because none of them takes an argument.
		/// </summary>
		public static string Webgl_Minigame_Desc { get { return ScriptLocalization.Get ("Webgl_Minigame_Desc"); } }
		public static string Webgl_Slide1_Text { get { return ScriptLocalization.Get ("Webgl_Slide1_Text"); } }
		public static string Webgl_Slide2_Text { get { return ScriptLocalization.Get ("Webgl_Slide2_Text"); } }
		public static string Webgl_Slide3_Text { get { return ScriptLocalization.Get ("Webgl_Slide3_Text"); } }
		public static string Webgl_Slide4_Text { get { return ScriptLocalization.Get ("Webgl_Slide4_Text"); } }
		public static string Webgl_Slide5_Text { get { return ScriptLocalization.Get ("Webgl_Slide5_Text"); } }
		public static string Webgl_Slide6_Text { get { return ScriptLocalization.Get ("Webgl_Slide6_Text"); } }
		public static string Webgl_Slide7_Text { get { return ScriptLocalization.Get ("Webgl_Slide7_Text"); } }
		public static string Webgl_Slide8_Text { get { return ScriptLocalization.Get ("Webgl_Slide8_Text"); } }
		/// <summary>
		/// The four week formats are separate terms. These getters only return what Get gives and
		/// do no substitution. Choosing a variant for a given count, and filling any placeholders
		/// in the text, is the caller's work.
		/// </summary>
		public static string WeekFormat { get { return ScriptLocalization.Get ("WeekFormat"); } }
		public static string WeekFormatLong { get { return ScriptLocalization.Get ("WeekFormatLong"); } }
		public static string WeekFormatLongFew { get { return ScriptLocalization.Get ("WeekFormatLongFew"); } }
		public static string WeekFormatLongSingle { get { return ScriptLocalization.Get ("WeekFormatLongSingle"); } }
		public static string WelcomeBackReportKind_Desc { get { return ScriptLocalization.Get ("WelcomeBackReportKind_Desc"); } }
		public static string WelcomeBackReportKind_Name { get { return ScriptLocalization.Get ("WelcomeBackReportKind_Name"); } }
		public static string Westeland_description { get { return ScriptLocalization.Get ("Westeland_description"); } }
		public static string Wins_loses { get { return ScriptLocalization.Get ("Wins_loses"); } }
		public static string WoodGenerator { get { return ScriptLocalization.Get ("WoodGenerator"); } }
		public static string WoodGenerator_description { get { return ScriptLocalization.Get ("WoodGenerator_description"); } }
		public static string WoodProductionByBuildingsPerHourValue_Name { get { return ScriptLocalization.Get ("WoodProductionByBuildingsPerHourValue_Name"); } }
		public static string WoodProductionSpeedPercent_CategoryDesc { get { return ScriptLocalization.Get ("WoodProductionSpeedPercent_CategoryDesc"); } }
		public static string WoodProductionSpeedPercent_Desc { get { return ScriptLocalization.Get ("WoodProductionSpeedPercent_Desc"); } }
		public static string WoodProductionSpeedPercent_Name { get { return ScriptLocalization.Get ("WoodProductionSpeedPercent_Name"); } }
		public static string WoodSpot { get { return ScriptLocalization.Get ("WoodSpot"); } }
		public static string Wood_Name { get { return ScriptLocalization.Get ("Wood_Name"); } }
		public static string Wood_amount { get { return ScriptLocalization.Get ("Wood_amount"); } }
		/// <summary>
		/// Each property name is kept letter for letter identical to its key literal, as here. A
		/// rename that must keep fetching the same text should change only the property name and
		/// leave the literal exactly as it is.
		/// </summary>
		public static string WordlMapHidePanelHint { get { return ScriptLocalization.Get ("WordlMapHidePanelHint"); } }
		public static string Workshop { get { return ScriptLocalization.Get ("Workshop"); } }
		public static string Workshop2_Desc { get { return ScriptLocalization.Get ("Workshop2_Desc"); } }
		public static string WorkshopNeedUpgrade { get { return ScriptLocalization.Get ("WorkshopNeedUpgrade"); } }
		public static string Workshop_Desc { get { return ScriptLocalization.Get ("Workshop_Desc"); } }
		public static string Workshop_Name { get { return ScriptLocalization.Get ("Workshop_Name"); } }
		public static string WorldMap { get { return ScriptLocalization.Get ("WorldMap"); } }
		public static string WotchTowerRadiusStat { get { return ScriptLocalization.Get ("WotchTowerRadiusStat"); } }
		public static string WoundedCapacityId { get { return ScriptLocalization.Get ("WoundedCapacityId"); } }
		public static string WriteMessage { get { return ScriptLocalization.Get ("WriteMessage"); } }
		public static string WriteToLeader { get { return ScriptLocalization.Get ("WriteToLeader"); } }
		public static string XPBonusPercent_CategoryDesc { get { return ScriptLocalization.Get ("XPBonusPercent_CategoryDesc"); } }
		public static string XPBonusPercent_Desc { get { return ScriptLocalization.Get ("XPBonusPercent_Desc"); } }
		public static string XPBonusPercent_Name { get { return ScriptLocalization.Get ("XPBonusPercent_Name"); } }
		public static string XP_Name { get { return ScriptLocalization.Get ("XP_Name"); } }
		/// <summary>
		/// Even a common word such as Yes goes through Get, so its text comes from the same lookup
		/// as every other property rather than being written into code.
		/// </summary>
		public static string Yes { get { return ScriptLocalization.Get ("Yes"); } }
		public static string YouAreAttacking { get { return ScriptLocalization.Get ("YouAreAttacking"); } }
		public static string YouAreNotInAlliance { get { return ScriptLocalization.Get ("YouAreNotInAlliance"); } }
		public static string YouHave { get { return ScriptLocalization.Get ("YouHave"); } }
		public static string YouHaveActiveBoost { get { return ScriptLocalization.Get ("YouHaveActiveBoost"); } }
		public static string YouHave_Hint { get { return ScriptLocalization.Get ("YouHave_Hint"); } }
		public static string YouHave_Stat { get { return ScriptLocalization.Get ("YouHave_Stat"); } }
		public static string YouLeague { get { return ScriptLocalization.Get ("YouLeague"); } }
		public static string YouPoints { get { return ScriptLocalization.Get ("YouPoints"); } }
		public static string Your { get { return ScriptLocalization.Get ("Your"); } }
		public static string YourID { get { return ScriptLocalization.Get ("YourID"); } }
		/// <summary>
		/// Zombies_Desert and Zombies_Forest are distinct terms. A caller choosing by region must
		/// switch on its own value, because no property here takes a parameter.
		/// </summary>
		public static string Zombies { get { return ScriptLocalization.Get ("Zombies"); } }
		public static string Zombies_Desert { get { return ScriptLocalization.Get ("Zombies_Desert"); } }
		public static string Zombies_Forest { get { return ScriptLocalization.Get ("Zombies_Forest"); } }
		public static string Zombies_description { get { return ScriptLocalization.Get ("Zombies_description"); } }
		/// <summary>
		/// Names starting with a lowercase letter begin here and run to the end of the class.
		/// Ordinal order puts every uppercase letter (0x41–0x5A) before every lowercase one
		/// (0x61–0x7A), so add_marker_description comes after Zombies_description.
		/// </summary>
		public static string add_marker_description { get { return ScriptLocalization.Get ("add_marker_description"); } }
		public static string alliance_admission_title { get { return ScriptLocalization.Get ("alliance_admission_title"); } }
		public static string alliance_change_name { get { return ScriptLocalization.Get ("alliance_change_name"); } }
		/// <summary>
		/// attack_from_to, attack_to and attack_to_from are three distinct terms, so reading a
		/// different one of them changes the wording the caller gets. These getters take no
		/// arguments, so inserting any values into the wording is the caller's job.
		/// </summary>
		public static string attack_from_to { get { return ScriptLocalization.Get ("attack_from_to"); } }
		public static string attack_to { get { return ScriptLocalization.Get ("attack_to"); } }
		public static string attack_to_from { get { return ScriptLocalization.Get ("attack_to_from"); } }
		public static string bonus_info { get { return ScriptLocalization.Get ("bonus_info"); } }
		/// <summary>
		/// captured_by_player and not_captured are independent terms. Deciding which one applies
		/// happens in calling code, not here.
		/// </summary>
		public static string captured_by_player { get { return ScriptLocalization.Get ("captured_by_player"); } }
		public static string change_marker_description { get { return ScriptLocalization.Get ("change_marker_description"); } }
		public static string change_name { get { return ScriptLocalization.Get ("change_name"); } }
		public static string close_detail_info { get { return ScriptLocalization.Get ("close_detail_info"); } }
		public static string daily_chest_title { get { return ScriptLocalization.Get ("daily_chest_title"); } }
		public static string detail_info { get { return ScriptLocalization.Get ("detail_info"); } }
		public static string distance { get { return ScriptLocalization.Get ("distance"); } }
		public static string distance_to { get { return ScriptLocalization.Get ("distance_to"); } }
		public static string effective_against { get { return ScriptLocalization.Get ("effective_against"); } }
		public static string enchanced_attack { get { return ScriptLocalization.Get ("enchanced_attack"); } }
		public static string energy_shop_description { get { return ScriptLocalization.Get ("energy_shop_description"); } }
		public static string enter_position { get { return ScriptLocalization.Get ("enter_position"); } }
		public static string enter_position_x { get { return ScriptLocalization.Get ("enter_position_x"); } }
		public static string enter_position_y { get { return ScriptLocalization.Get ("enter_position_y"); } }
		public static string failed_attack { get { return ScriptLocalization.Get ("failed_attack"); } }
		public static string failed_defence { get { return ScriptLocalization.Get ("failed_defence"); } }
		public static string found { get { return ScriptLocalization.Get ("found"); } }
		public static string go_to_boost { get { return ScriptLocalization.Get ("go_to_boost"); } }
		public static string has_no_training_beasts { get { return ScriptLocalization.Get ("has_no_training_beasts"); } }
		public static string has_no_trainings { get { return ScriptLocalization.Get ("has_no_trainings"); } }
		public static string have_no_losses { get { return ScriptLocalization.Get ("have_no_losses"); } }
		public static string have_not_clan { get { return ScriptLocalization.Get ("have_not_clan"); } }
		public static string hero_absent { get { return ScriptLocalization.Get ("hero_absent"); } }
		public static string hero_description { get { return ScriptLocalization.Get ("hero_description"); } }
		public static string hero_in_march { get { return ScriptLocalization.Get ("hero_in_march"); } }
		public static string hero_in_march_description { get { return ScriptLocalization.Get ("hero_in_march_description"); } }
		public static string hits { get { return ScriptLocalization.Get ("hits"); } }
		/// <summary>
		/// The digits in in30Minutes_Name are part of the key itself, not a parameter, so other
		/// durations would each need a term and property of their own.
		/// </summary>
		public static string in30Minutes_Name { get { return ScriptLocalization.Get ("in30Minutes_Name"); } }
		public static string in_training { get { return ScriptLocalization.Get ("in_training"); } }
		public static string invader_description { get { return ScriptLocalization.Get ("invader_description"); } }
		public static string invader_in_other_kingdom { get { return ScriptLocalization.Get ("invader_in_other_kingdom"); } }
		public static string invader_was_killed { get { return ScriptLocalization.Get ("invader_was_killed"); } }
		public static string location { get { return ScriptLocalization.Get ("location"); } }
		public static string location_colored { get { return ScriptLocalization.Get ("location_colored"); } }
		public static string location_level { get { return ScriptLocalization.Get ("location_level"); } }
		public static string loot_description { get { return ScriptLocalization.Get ("loot_description"); } }
		public static string loss_shield_warning { get { return ScriptLocalization.Get ("loss_shield_warning"); } }
		public static string march_time { get { return ScriptLocalization.Get ("march_time"); } }
		public static string mark_as_read { get { return ScriptLocalization.Get ("mark_as_read"); } }
		public static string marker_caption { get { return ScriptLocalization.Get ("marker_caption"); } }
		public static string marker_comment_description { get { return ScriptLocalization.Get ("marker_comment_description"); } }
		public static string marker_type_description { get { return ScriptLocalization.Get ("marker_type_description"); } }
		public static string markers_empty_description { get { return ScriptLocalization.Get ("markers_empty_description"); } }
		public static string maximum_energy_reached { get { return ScriptLocalization.Get ("maximum_energy_reached"); } }
		public static string mob_attack_bonus { get { return ScriptLocalization.Get ("mob_attack_bonus"); } }
		public static string monster_attack_restrictions { get { return ScriptLocalization.Get ("monster_attack_restrictions"); } }
		public static string monster_camp_description { get { return ScriptLocalization.Get ("monster_camp_description"); } }
		public static string monster_camp_title { get { return ScriptLocalization.Get ("monster_camp_title"); } }
		public static string move_by_coordinates { get { return ScriptLocalization.Get ("move_by_coordinates"); } }
		public static string move_city_request { get { return ScriptLocalization.Get ("move_city_request"); } }
		public static string move_city_restrictions { get { return ScriptLocalization.Get ("move_city_restrictions"); } }
		public static string no_bonuses { get { return ScriptLocalization.Get ("no_bonuses"); } }
		public static string normal_attack { get { return ScriptLocalization.Get ("normal_attack"); } }
		/// <summary>
		/// Within the not_ group, names that continue with an uppercase letter come before
		/// not_captured and the not_enough entries, for the same ordinal uppercase-before-lowercase
		/// reason.
		/// </summary>
		public static string not_HeroAway { get { return ScriptLocalization.Get ("not_HeroAway"); } }
		public static string not_MarchCapacityReached { get { return ScriptLocalization.Get ("not_MarchCapacityReached"); } }
		public static string not_MonsterLevelTooHigh { get { return ScriptLocalization.Get ("not_MonsterLevelTooHigh"); } }
		public static string not_captured { get { return ScriptLocalization.Get ("not_captured"); } }
		public static string not_enough_army { get { return ScriptLocalization.Get ("not_enough_army"); } }
		public static string not_enough_army_reinforcement { get { return ScriptLocalization.Get ("not_enough_army_reinforcement"); } }
		public static string not_enough_energy { get { return ScriptLocalization.Get ("not_enough_energy"); } }
		public static string open_detail_info { get { return ScriptLocalization.Get ("open_detail_info"); } }
		public static string player_go_to_capture { get { return ScriptLocalization.Get ("player_go_to_capture"); } }
		public static string recharging { get { return ScriptLocalization.Get ("recharging"); } }
		public static string remain_energy_description { get { return ScriptLocalization.Get ("remain_energy_description"); } }
		public static string remain_energy_time_description { get { return ScriptLocalization.Get ("remain_energy_time_description"); } }
		public static string remaining_time { get { return ScriptLocalization.Get ("remaining_time"); } }
		public static string scout_chest_title { get { return ScriptLocalization.Get ("scout_chest_title"); } }
		public static string search_range { get { return ScriptLocalization.Get ("search_range"); } }
		public static string select_all { get { return ScriptLocalization.Get ("select_all"); } }
		/// <summary>
		/// set10_Desc comes before set1_Desc because '0' (0x30) is below '_' (0x5F). As a result
		/// the set entries run 10 to 18, then 1, then 24 and 25, then 2 through 9. Each set has a
		/// Desc and Name pair, and a caller turning a set number into text must pick the property
		/// by name, since none takes an index.
		/// </summary>
		public static string set10_Desc { get { return ScriptLocalization.Get ("set10_Desc"); } }
		public static string set10_Name { get { return ScriptLocalization.Get ("set10_Name"); } }
		public static string set11_Desc { get { return ScriptLocalization.Get ("set11_Desc"); } }
		public static string set11_Name { get { return ScriptLocalization.Get ("set11_Name"); } }
		public static string set12_Desc { get { return ScriptLocalization.Get ("set12_Desc"); } }
		public static string set12_Name { get { return ScriptLocalization.Get ("set12_Name"); } }
		public static string set13_Desc { get { return ScriptLocalization.Get ("set13_Desc"); } }
		public static string set13_Name { get { return ScriptLocalization.Get ("set13_Name"); } }
		public static string set14_Desc { get { return ScriptLocalization.Get ("set14_Desc"); } }
		public static string set14_Name { get { return ScriptLocalization.Get ("set14_Name"); } }
		public static string set15_Desc { get { return ScriptLocalization.Get ("set15_Desc"); } }
		public static string set15_Name { get { return ScriptLocalization.Get ("set15_Name"); } }
		public static string set16_Desc { get { return ScriptLocalization.Get ("set16_Desc"); } }
		public static string set16_Name { get { return ScriptLocalization.Get ("set16_Name"); } }
		public static string set17_Desc { get { return ScriptLocalization.Get ("set17_Desc"); } }
		public static string set17_Name { get { return ScriptLocalization.Get ("set17_Name"); } }
		public static string set18_Desc { get { return ScriptLocalization.Get ("set18_Desc"); } }
		public static string set18_Name { get { return ScriptLocalization.Get ("set18_Name"); } }
		public static string set1_Desc { get { return ScriptLocalization.Get ("set1_Desc"); } }
		public static string set1_Name { get { return ScriptLocalization.Get ("set1_Name"); } }
		public static string set24_Desc { get { return ScriptLocalization.Get ("set24_Desc"); } }
		public static string set24_Name { get { return ScriptLocalization.Get ("set24_Name"); } }
		public static string set25_Desc { get { return ScriptLocalization.Get ("set25_Desc"); } }
		public static string set25_Name { get { return ScriptLocalization.Get ("set25_Name"); } }
		public static string set2_Desc { get { return ScriptLocalization.Get ("set2_Desc"); } }
		public static string set2_Name { get { return ScriptLocalization.Get ("set2_Name"); } }
		public static string set3_Desc { get { return ScriptLocalization.Get ("set3_Desc"); } }
		public static string set3_Name { get { return ScriptLocalization.Get ("set3_Name"); } }
		public static string set4_Desc { get { return ScriptLocalization.Get ("set4_Desc"); } }
		public static string set4_Name { get { return ScriptLocalization.Get ("set4_Name"); } }
		public static string set5_Desc { get { return ScriptLocalization.Get ("set5_Desc"); } }
		public static string set5_Name { get { return ScriptLocalization.Get ("set5_Name"); } }
		public static string set6_Desc { get { return ScriptLocalization.Get ("set6_Desc"); } }
		public static string set6_Name { get { return ScriptLocalization.Get ("set6_Name"); } }
		public static string set7_Desc { get { return ScriptLocalization.Get ("set7_Desc"); } }
		public static string set7_Name { get { return ScriptLocalization.Get ("set7_Name"); } }
		public static string set8_Desc { get { return ScriptLocalization.Get ("set8_Desc"); } }
		public static string set8_Name { get { return ScriptLocalization.Get ("set8_Name"); } }
		public static string set9_Desc { get { return ScriptLocalization.Get ("set9_Desc"); } }
		public static string set9_Name { get { return ScriptLocalization.Get ("set9_Name"); } }
		public static string struck { get { return ScriptLocalization.Get ("struck"); } }
		public static string successful_attack { get { return ScriptLocalization.Get ("successful_attack"); } }
		public static string successfult_defence { get { return ScriptLocalization.Get ("successfult_defence"); } }
		public static string sustained_attack { get { return ScriptLocalization.Get ("sustained_attack"); } }
		public static string sustained_description { get { return ScriptLocalization.Get ("sustained_description"); } }
		public static string troop_type { get { return ScriptLocalization.Get ("troop_type"); } }
		public static string units_training_description { get { return ScriptLocalization.Get ("units_training_description"); } }
		public static string user_city_description { get { return ScriptLocalization.Get ("user_city_description"); } }
		public static string vip_status_bonuses { get { return ScriptLocalization.Get ("vip_status_bonuses"); } }
		public static string warning { get { return ScriptLocalization.Get ("warning"); } }
		public static string weak_against { get { return ScriptLocalization.Get ("weak_against"); } }
		public static string westeland { get { return ScriptLocalization.Get ("westeland"); } }
		public static string write_wall_message { get { return ScriptLocalization.Get ("write_wall_message"); } }
		public static string wrong_position_data { get { return ScriptLocalization.Get ("wrong_position_data"); } }
		/// <summary>
		/// Each multiplier is its own fixed term rather than a number passed in, so x2_Sets,
		/// x4_Sets and x6_Sets are read as three separate properties.
		/// </summary>
		public static string x2_Sets { get { return ScriptLocalization.Get ("x2_Sets"); } }
		public static string x4_Sets { get { return ScriptLocalization.Get ("x4_Sets"); } }
		public static string x6_Sets { get { return ScriptLocalization.Get ("x6_Sets"); } }
		/// <summary>
		/// A new term is added as one more getter of the same shape. Placing it in ordinal key
		/// order keeps the list easy to search, although the compiler accepts any order.
		/// </summary>
		public static string your_town { get { return ScriptLocalization.Get ("your_town"); } }
	}
}
