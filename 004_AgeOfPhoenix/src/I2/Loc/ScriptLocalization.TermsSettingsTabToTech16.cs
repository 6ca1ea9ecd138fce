/*
 * Exposes a fixed set of localization terms as read-only static string properties, one per key,
 * running from SettingsTab to Tech16_Name. Each getter passes a hard-coded key literal to Get and
 * returns its result unchanged, so callers get compile-checked property names instead of typing
 * key strings by hand. The class stores nothing: every read of a property makes a new Get call,
 * and no getter adds null handling, fallbacks or formatting. The properties share no state and
 * need no call order; the only coupling is that each key literal must match a term that Get can
 * resolve.
 */
using UnityEngine;

namespace I2.Loc
{ 
	public static partial class ScriptLocalization 
	{
		/// <summary>
		/// SettingsTab uses a multi-line getter while the rest use the one-line form. Both compile
		/// to the same get-only static property, which calls Get on every read. Being static, it is
		/// reached through the class name, and the partial modifier lets the class be split across
		/// several declarations that compile into one type.
		/// </summary>
		public static string  SettingsTab {  
			get {  
				// The key literal is the whole link between this property and its text. Renaming
				// the property leaves the lookup intact, but editing the string makes it read a
				// different term. Whatever Get returns, including null or an empty string, reaches
				// the caller as is, because nothing here checks or replaces it.
				return Get("SettingsTab");
			}
		}
		/// <summary>
		/// Entries follow the ordinal character order of their keys, not dictionary order. For
		/// example, SettingsWaterInfo comes before Settings_ChatTranslationLanguage because 'W'
		/// (0x57) sorts before '_' (0x5F). The order has no effect on behaviour, but keeping it
		/// makes a key easy to find and a duplicate easy to spot.
		/// </summary>
		public static string  SettingsWaterInfo { get {  return Get("SettingsWaterInfo");  } }
		/// <summary>
		/// The base key and its Desc variant are separate literals with separate lookups. A screen
		/// that shows both makes two Get calls, and renaming one term does not carry over to the
		/// other.
		/// </summary>
		public static string  Settings_ChatTranslationLanguage { get {  return Get("Settings_ChatTranslationLanguage");  } }
		public static string  Settings_ChatTranslationLanguageDesc { get {  return Get("Settings_ChatTranslationLanguageDesc");  } }
		/// <summary>
		/// Shop sorts ahead of ShopHeroEnergy_Tab because a key that is a prefix of another comes
		/// first in ordinal order. Each of the following Shop* properties reads only its own key,
		/// so adding a tab means adding a new property with its own literal.
		/// </summary>
		public static string  Shop { get {  return Get("Shop");  } }
		public static string  ShopHeroEnergy_Tab { get {  return Get("ShopHeroEnergy_Tab");  } }
		public static string  ShopHeroXP_Tab { get {  return Get("ShopHeroXP_Tab");  } }
		public static string  ShopPointsAmount_Name { get {  return Get("ShopPointsAmount_Name");  } }
		public static string  ShopResources_Tab { get {  return Get("ShopResources_Tab");  } }
		public static string  ShopVipPoints_Tab { get {  return Get("ShopVipPoints_Tab");  } }
		/// <summary>
		/// Show follows ShopVipPoints_Tab because 'w' sorts after 'p' at the fourth character.
		/// </summary>
		public static string  Show { get {  return Get("Show");  } }
		public static string  ShowAll_Hint { get {  return Get("ShowAll_Hint");  } }
		/// <summary>
		/// ShrineOfWar2_Desc precedes ShrineOfWar_Desc because the digit '2' (0x32) sorts before
		/// '_' (0x5F). The numbered and unnumbered descriptions are distinct keys, so neither falls
		/// back to the other.
		/// </summary>
		public static string  ShrineOfWar2_Desc { get {  return Get("ShrineOfWar2_Desc");  } }
		public static string  ShrineOfWar_Desc { get {  return Get("ShrineOfWar_Desc");  } }
		public static string  ShrineOfWar_Name { get {  return Get("ShrineOfWar_Name");  } }
		public static string  ShrineOfWar_Tab { get {  return Get("ShrineOfWar_Tab");  } }
		/// <summary>
		/// The Siege1 to Siege4 pairs use lowercase _desc and _name suffixes, while Talent and Tech
		/// use _Desc and _Name. Each property passes its own spelling through unchanged, so a new
		/// entry must copy the exact casing of the term it reads.
		/// </summary>
		public static string  Siege1_desc { get {  return Get("Siege1_desc");  } }
		public static string  Siege1_name { get {  return Get("Siege1_name");  } }
		public static string  Siege2_desc { get {  return Get("Siege2_desc");  } }
		public static string  Siege2_name { get {  return Get("Siege2_name");  } }
		public static string  Siege3_desc { get {  return Get("Siege3_desc");  } }
		public static string  Siege3_name { get {  return Get("Siege3_name");  } }
		public static string  Siege4_desc { get {  return Get("Siege4_desc");  } }
		public static string  Siege4_name { get {  return Get("Siege4_name");  } }
		/// <summary>
		/// The percent keys are standalone terms. The five T1 to T5 cost entries are not tied in
		/// code to the four numbered Siege pairs above, so changing one set leaves the other
		/// untouched.
		/// </summary>
		public static string  SiegeAttackPercent_Name { get {  return Get("SiegeAttackPercent_Name");  } }
		public static string  SiegeDefencePercent_Name { get {  return Get("SiegeDefencePercent_Name");  } }
		public static string  SiegeT1CostPercent_Name { get {  return Get("SiegeT1CostPercent_Name");  } }
		public static string  SiegeT2CostPercent_Name { get {  return Get("SiegeT2CostPercent_Name");  } }
		public static string  SiegeT3CostPercent_Name { get {  return Get("SiegeT3CostPercent_Name");  } }
		public static string  SiegeT4CostPercent_Name { get {  return Get("SiegeT4CostPercent_Name");  } }
		public static string  SiegeT5CostPercent_Name { get {  return Get("SiegeT5CostPercent_Name");  } }
		/// <summary>
		/// Siege_name comes after SiegeT5CostPercent_Name because '_' (0x5F) sorts after 'T'
		/// (0x54). It is a separate key from Siege1_name through Siege4_name.
		/// </summary>
		public static string  Siege_name { get {  return Get("Siege_name");  } }
		/// <summary>
		/// Within the Silver group, Silver_Name, Silver_Stat and Silver_amount appear in that order
		/// because uppercase letters sort before lowercase ones ('N' 0x4E, 'S' 0x53, 'a' 0x61).
		/// Mixed casing in suffixes is kept exactly as written in each literal.
		/// </summary>
		public static string  Silver { get {  return Get("Silver");  } }
		public static string  SilverAltar_Name { get {  return Get("SilverAltar_Name");  } }
		public static string  SilverGenerator { get {  return Get("SilverGenerator");  } }
		public static string  SilverGenerator_description { get {  return Get("SilverGenerator_description");  } }
		/// <summary>
		/// These production and protection keys follow the same suffix pattern as the Stone entries
		/// further down (ProductionByBuildingsPerHourValue_Name,
		/// ProductionSpeedPercent_CategoryDesc, _Desc and _Name). They are still independent
		/// literals, so editing a Silver key never changes the matching Stone property.
		/// </summary>
		public static string  SilverProductionByBuildingsPerHourValue_Name { get {  return Get("SilverProductionByBuildingsPerHourValue_Name");  } }
		public static string  SilverProductionSpeedPercent_CategoryDesc { get {  return Get("SilverProductionSpeedPercent_CategoryDesc");  } }
		public static string  SilverProductionSpeedPercent_Desc { get {  return Get("SilverProductionSpeedPercent_Desc");  } }
		public static string  SilverProductionSpeedPercent_Name { get {  return Get("SilverProductionSpeedPercent_Name");  } }
		public static string  SilverProtectionValue_Name { get {  return Get("SilverProtectionValue_Name");  } }
		public static string  SilverSpot { get {  return Get("SilverSpot");  } }
		public static string  Silver_Name { get {  return Get("Silver_Name");  } }
		public static string  Silver_Stat { get {  return Get("Silver_Stat");  } }
		public static string  Silver_amount { get {  return Get("Silver_amount");  } }
		public static string  Simple { get {  return Get("Simple");  } }
		public static string  Size { get {  return Get("Size");  } }
		/// <summary>
		/// The Skill* keys are plain lookups. SkillsButtonID and SkinButtonID return localized text
		/// from Get like every other property here; nothing in this class treats them as
		/// identifiers.
		/// </summary>
		public static string  SkillPoints { get {  return Get("SkillPoints");  } }
		public static string  SkillUpgradeText { get {  return Get("SkillUpgradeText");  } }
		public static string  SkillUpgradedToMax { get {  return Get("SkillUpgradedToMax");  } }
		public static string  SkillValue_Stat { get {  return Get("SkillValue_Stat");  } }
		public static string  Skills { get {  return Get("Skills");  } }
		public static string  SkillsButtonID { get {  return Get("SkillsButtonID");  } }
		public static string  SkillsUnlocked_Stat { get {  return Get("SkillsUnlocked_Stat");  } }
		public static string  Skills_Stat { get {  return Get("Skills_Stat");  } }
		public static string  SkinButtonID { get {  return Get("SkinButtonID");  } }
		public static string  SlotNumber { get {  return Get("SlotNumber");  } }
		/// <summary>
		/// Each Social* key is read on its own. Any grouping of these entries into a list or menu
		/// must be done by the caller, because this class exposes them only as separate properties.
		/// </summary>
		public static string  SocialFB { get {  return Get("SocialFB");  } }
		public static string  SocialGameCenter { get {  return Get("SocialGameCenter");  } }
		public static string  SocialGooglePlayService { get {  return Get("SocialGooglePlayService");  } }
		/// <summary>
		/// The conflict popup's Ask, Confirm, Desc and Title texts are four separate keys. Showing
		/// the whole popup therefore takes four property reads and four Get calls, and each string
		/// can be missing or changed on its own.
		/// </summary>
		public static string  SocialLinkConflictPopup_Ask { get {  return Get("SocialLinkConflictPopup_Ask");  } }
		public static string  SocialLinkConflictPopup_Confirm { get {  return Get("SocialLinkConflictPopup_Confirm");  } }
		public static string  SocialLinkConflictPopup_Desc { get {  return Get("SocialLinkConflictPopup_Desc");  } }
		public static string  SocialLinkConflictPopup_Title { get {  return Get("SocialLinkConflictPopup_Title");  } }
		public static string  SocialMail { get {  return Get("SocialMail");  } }
		public static string  SocialMailRu { get {  return Get("SocialMailRu");  } }
		public static string  SocialMyWorld { get {  return Get("SocialMyWorld");  } }
		public static string  SocialOk { get {  return Get("SocialOk");  } }
		public static string  SocialTabInfoLink { get {  return Get("SocialTabInfoLink");  } }
		public static string  SocialTabTitle { get {  return Get("SocialTabTitle");  } }
		public static string  SocialVk { get {  return Get("SocialVk");  } }
		public static string  Sound { get {  return Get("Sound");  } }
		/// <summary>
		/// The language-name entries come in pairs, LocalName and Name, as Swedish does further
		/// down. Both are ordinary terms resolved through Get, so the returned strings depend on
		/// whatever Get yields at the time of the call.
		/// </summary>
		public static string  Spanish_LocalName { get {  return Get("Spanish_LocalName");  } }
		public static string  Spanish_Name { get {  return Get("Spanish_Name");  } }
		public static string  SpeedID { get {  return Get("SpeedID");  } }
		/// <summary>
		/// The four Spent*StatName keys share a suffix but have no shared code path. Adding a fifth
		/// category means adding another property with its own literal in ordinal position.
		/// </summary>
		public static string  SpentOnBuildingsStatName { get {  return Get("SpentOnBuildingsStatName");  } }
		public static string  SpentOnResearchesStatName { get {  return Get("SpentOnResearchesStatName");  } }
		public static string  SpentOnTrainingStatName { get {  return Get("SpentOnTrainingStatName");  } }
		public static string  SpentOnUpkeepStatName { get {  return Get("SpentOnUpkeepStatName");  } }
		public static string  Spied { get {  return Get("Spied");  } }
		/// <summary>
		/// The Spies1 to Spies4 pairs repeat the Siege layout, with lowercase _desc and _name
		/// suffixes. The two families are kept apart only by their key literals.
		/// </summary>
		public static string  Spies1_desc { get {  return Get("Spies1_desc");  } }
		public static string  Spies1_name { get {  return Get("Spies1_name");  } }
		public static string  Spies2_desc { get {  return Get("Spies2_desc");  } }
		public static string  Spies2_name { get {  return Get("Spies2_name");  } }
		public static string  Spies3_desc { get {  return Get("Spies3_desc");  } }
		public static string  Spies3_name { get {  return Get("Spies3_name");  } }
		public static string  Spies4_desc { get {  return Get("Spies4_desc");  } }
		public static string  Spies4_name { get {  return Get("Spies4_name");  } }
		/// <summary>
		/// SpiesAbsent sorts before SpiesAttackPercent_Name because 'b' comes before 't' at the
		/// seventh character. The percent and cost keys that follow mirror the Siege set, with five
		/// T-tier cost entries.
		/// </summary>
		public static string  SpiesAbsent { get {  return Get("SpiesAbsent");  } }
		public static string  SpiesAttackPercent_Name { get {  return Get("SpiesAttackPercent_Name");  } }
		public static string  SpiesDefencePercent_Name { get {  return Get("SpiesDefencePercent_Name");  } }
		public static string  SpiesT1CostPercent_Name { get {  return Get("SpiesT1CostPercent_Name");  } }
		public static string  SpiesT2CostPercent_Name { get {  return Get("SpiesT2CostPercent_Name");  } }
		public static string  SpiesT3CostPercent_Name { get {  return Get("SpiesT3CostPercent_Name");  } }
		public static string  SpiesT4CostPercent_Name { get {  return Get("SpiesT4CostPercent_Name");  } }
		public static string  SpiesT5CostPercent_Name { get {  return Get("SpiesT5CostPercent_Name");  } }
		/// <summary>
		/// Spies_name follows SpiesT5CostPercent_Name for the same reason as Siege_name: '_' sorts
		/// after 'T'.
		/// </summary>
		public static string  Spies_name { get {  return Get("Spies_name");  } }
		/// <summary>
		/// Spy and SpyMarch come after every Spies* key because 'y' sorts after 'i' at the fourth
		/// character. Spy is a different key from Spies_name, and each returns only its own term.
		/// </summary>
		public static string  Spy { get {  return Get("Spy");  } }
		public static string  SpyMarch { get {  return Get("SpyMarch");  } }
		public static string  SpySpeedPercent_Name { get {  return Get("SpySpeedPercent_Name");  } }
		public static string  Staff2_Desc { get {  return Get("Staff2_Desc");  } }
		public static string  Staff_Desc { get {  return Get("Staff_Desc");  } }
		/// <summary>
		/// The hint keys run 1, 10, 11, 12, 13 and then 2 to 9, because ordinal order compares
		/// character by character: Staff_Hint13 precedes Staff_Hint2 since '1' sorts before '2'.
		/// They are thirteen separate properties, so code that picks a hint by number needs its own
		/// mapping to these names, because this class offers no indexed access.
		/// </summary>
		public static string  Staff_Hint1 { get {  return Get("Staff_Hint1");  } }
		public static string  Staff_Hint10 { get {  return Get("Staff_Hint10");  } }
		public static string  Staff_Hint11 { get {  return Get("Staff_Hint11");  } }
		public static string  Staff_Hint12 { get {  return Get("Staff_Hint12");  } }
		public static string  Staff_Hint13 { get {  return Get("Staff_Hint13");  } }
		public static string  Staff_Hint2 { get {  return Get("Staff_Hint2");  } }
		public static string  Staff_Hint3 { get {  return Get("Staff_Hint3");  } }
		public static string  Staff_Hint4 { get {  return Get("Staff_Hint4");  } }
		public static string  Staff_Hint5 { get {  return Get("Staff_Hint5");  } }
		public static string  Staff_Hint6 { get {  return Get("Staff_Hint6");  } }
		public static string  Staff_Hint7 { get {  return Get("Staff_Hint7");  } }
		public static string  Staff_Hint8 { get {  return Get("Staff_Hint8");  } }
		public static string  Staff_Hint9 { get {  return Get("Staff_Hint9");  } }
		public static string  Staff_Name { get {  return Get("Staff_Name");  } }
		/// <summary>
		/// From Start onward the getters use slightly tighter spacing inside the braces. This is
		/// formatting only; each property still makes a single Get call with its literal.
		/// </summary>
		public static string  Start { get {  return Get("Start");  } }
		public static string  Statistic { get { return Get("Statistic"); } }
		public static string  Statistics_Tab { get { return Get("Statistics_Tab"); } }
		public static string  Statistics_Title { get { return Get("Statistics_Title"); } }
		public static string  Stock_Tab { get { return Get("Stock_Tab"); } }
		/// <summary>
		/// The stolen-resource stat keys mirror the Spent* naming style. They are read separately
		/// and share nothing beyond the literal prefix.
		/// </summary>
		public static string  StolenByOtherPlayersStatName { get { return Get("StolenByOtherPlayersStatName"); } }
		public static string  StolenFromOtherPlayersStatName { get { return Get("StolenFromOtherPlayersStatName"); } }
		public static string  StolenResourcesStat { get { return Get("StolenResourcesStat"); } }
		/// <summary>
		/// The Stone group repeats the Silver layout key for key. A per-resource label table built
		/// by a caller would need one property read for each resource and suffix.
		/// </summary>
		public static string  StoneGenerator { get { return Get("StoneGenerator"); } }
		public static string  StoneGenerator_description { get { return Get("StoneGenerator_description"); } }
		public static string  StoneProductionByBuildingsPerHourValue_Name { get { return Get("StoneProductionByBuildingsPerHourValue_Name"); } }
		public static string  StoneProductionSpeedPercent_CategoryDesc { get { return Get("StoneProductionSpeedPercent_CategoryDesc"); } }
		public static string  StoneProductionSpeedPercent_Desc { get { return Get("StoneProductionSpeedPercent_Desc"); } }
		public static string  StoneProductionSpeedPercent_Name { get { return Get("StoneProductionSpeedPercent_Name"); } }
		public static string  StoneSpot { get { return Get("StoneSpot"); } }
		public static string  Stone_Name { get { return Get("Stone_Name"); } }
		public static string  Stone_Stat { get { return Get("Stone_Stat"); } }
		public static string  Stone_amount { get { return Get("Stone_amount"); } }
		/// <summary>
		/// StoreHouse2_Desc precedes StoreHouse_Desc because '2' sorts before '_'. The class never
		/// falls back from one description key to the other.
		/// </summary>
		public static string  StoreHouse2_Desc { get { return Get("StoreHouse2_Desc"); } }
		public static string  StoreHouse_Desc { get { return Get("StoreHouse_Desc"); } }
		public static string  StoreHouse_Name { get { return Get("StoreHouse_Name"); } }
		public static string  StoredReports_Description { get { return Get("StoredReports_Description"); } }
		public static string  SubTitleText_Name { get { return Get("SubTitleText_Name"); } }
		public static string  Success { get { return Get("Success"); } }
		/// <summary>
		/// The Successful* report keys are independent lookups. SuccessfulDefenceEspionage and
		/// SuccessfulDefenceJointAttack are full keys in their own right, not built from
		/// SuccessfulDefence plus a suffix.
		/// </summary>
		public static string  SuccessfulAttack { get { return Get("SuccessfulAttack"); } }
		public static string  SuccessfulDefence { get { return Get("SuccessfulDefence"); } }
		public static string  SuccessfulDefenceEspionage { get { return Get("SuccessfulDefenceEspionage"); } }
		public static string  SuccessfulDefenceJointAttack { get { return Get("SuccessfulDefenceJointAttack"); } }
		public static string  SuccessfulEspionage { get { return Get("SuccessfulEspionage"); } }
		public static string  SuccessfulGathering { get { return Get("SuccessfulGathering"); } }
		public static string  SuccessfulJointAttack { get { return Get("SuccessfulJointAttack"); } }
		/// <summary>
		/// Each Survey* entry returns a single static term. Any counters or answer text shown with
		/// them must be combined by the caller, since these getters take no arguments and do no
		/// formatting.
		/// </summary>
		public static string  SurveyCustomAnswerTitle { get { return Get("SurveyCustomAnswerTitle"); } }
		public static string  SurveyDesc { get { return Get("SurveyDesc"); } }
		public static string  SurveyNextButton { get { return Get("SurveyNextButton"); } }
		public static string  SurveyQuestion { get { return Get("SurveyQuestion"); } }
		public static string  SurveySendButton { get { return Get("SurveySendButton"); } }
		public static string  SurveyTitle { get { return Get("SurveyTitle"); } }
		/// <summary>
		/// The literal passed to Get is not the same text as the property name. Only the literal
		/// decides which term is read, so a search for the property name will not find the key, and
		/// the string must be kept exactly as written.
		/// </summary>
		public static string  Survey_ounter { get { return Get("SurveyСounter"); } }
		public static string  Swedish_LocalName { get { return Get("Swedish_LocalName"); } }
		public static string  Swedish_Name { get { return Get("Swedish_Name"); } }
		/// <summary>
		/// SystemReports and the Tab* keys are plain text lookups, with no link to any UI element
		/// in this class.
		/// </summary>
		public static string  SystemReports { get { return Get("SystemReports"); } }
		public static string  TabInfo { get { return Get("TabInfo"); } }
		public static string  TabPresets { get { return Get("TabPresets"); } }
		public static string  TabTraining { get { return Get("TabTraining"); } }
		public static string  TabTroops { get { return Get("TabTroops"); } }
		public static string  TagText_Name { get { return Get("TagText_Name"); } }
		/// <summary>
		/// The Talent block covers keys 1 to 53, each with a _Desc and a _Name entry, giving 106
		/// properties. Within each pair, Desc comes before Name because 'D' sorts before 'N'. The
		/// two-digit numbers in each decade precede the single digit that starts them, for example
		/// Talent10 to Talent19 before Talent1.
		/// </summary>
		public static string  Talent10_Desc { get { return Get("Talent10_Desc"); } }
		public static string  Talent10_Name { get { return Get("Talent10_Name"); } }
		public static string  Talent11_Desc { get { return Get("Talent11_Desc"); } }
		public static string  Talent11_Name { get { return Get("Talent11_Name"); } }
		public static string  Talent12_Desc { get { return Get("Talent12_Desc"); } }
		public static string  Talent12_Name { get { return Get("Talent12_Name"); } }
		public static string  Talent13_Desc { get { return Get("Talent13_Desc"); } }
		public static string  Talent13_Name { get { return Get("Talent13_Name"); } }
		public static string  Talent14_Desc { get { return Get("Talent14_Desc"); } }
		public static string  Talent14_Name { get { return Get("Talent14_Name"); } }
		public static string  Talent15_Desc { get { return Get("Talent15_Desc"); } }
		public static string  Talent15_Name { get { return Get("Talent15_Name"); } }
		public static string  Talent16_Desc { get { return Get("Talent16_Desc"); } }
		public static string  Talent16_Name { get { return Get("Talent16_Name"); } }
		public static string  Talent17_Desc { get { return Get("Talent17_Desc"); } }
		public static string  Talent17_Name { get { return Get("Talent17_Name"); } }
		public static string  Talent18_Desc { get { return Get("Talent18_Desc"); } }
		public static string  Talent18_Name { get { return Get("Talent18_Name"); } }
		public static string  Talent19_Desc { get { return Get("Talent19_Desc"); } }
		public static string  Talent19_Name { get { return Get("Talent19_Name"); } }
		/// <summary>
		/// Talent1_Desc follows Talent19_Name because '_' (0x5F) sorts after '9' (0x39) at the
		/// seventh character. A new Talent key should be placed by the same character-by-character
		/// rule.
		/// </summary>
		public static string  Talent1_Desc { get { return Get("Talent1_Desc"); } }
		public static string  Talent1_Name { get { return Get("Talent1_Name"); } }
		public static string  Talent20_Desc { get { return Get("Talent20_Desc"); } }
		public static string  Talent20_Name { get { return Get("Talent20_Name"); } }
		public static string  Talent21_Desc { get { return Get("Talent21_Desc"); } }
		public static string  Talent21_Name { get { return Get("Talent21_Name"); } }
		public static string  Talent22_Desc { get { return Get("Talent22_Desc"); } }
		public static string  Talent22_Name { get { return Get("Talent22_Name"); } }
		public static string  Talent23_Desc { get { return Get("Talent23_Desc"); } }
		public static string  Talent23_Name { get { return Get("Talent23_Name"); } }
		public static string  Talent24_Desc { get { return Get("Talent24_Desc"); } }
		public static string  Talent24_Name { get { return Get("Talent24_Name"); } }
		public static string  Talent25_Desc { get { return Get("Talent25_Desc"); } }
		public static string  Talent25_Name { get { return Get("Talent25_Name"); } }
		public static string  Talent26_Desc { get { return Get("Talent26_Desc"); } }
		public static string  Talent26_Name { get { return Get("Talent26_Name"); } }
		public static string  Talent27_Desc { get { return Get("Talent27_Desc"); } }
		public static string  Talent27_Name { get { return Get("Talent27_Name"); } }
		public static string  Talent28_Desc { get { return Get("Talent28_Desc"); } }
		public static string  Talent28_Name { get { return Get("Talent28_Name"); } }
		public static string  Talent29_Desc { get { return Get("Talent29_Desc"); } }
		public static string  Talent29_Name { get { return Get("Talent29_Name"); } }
		public static string  Talent2_Desc { get { return Get("Talent2_Desc"); } }
		public static string  Talent2_Name { get { return Get("Talent2_Name"); } }
		public static string  Talent30_Desc { get { return Get("Talent30_Desc"); } }
		public static string  Talent30_Name { get { return Get("Talent30_Name"); } }
		public static string  Talent31_Desc { get { return Get("Talent31_Desc"); } }
		public static string  Talent31_Name { get { return Get("Talent31_Name"); } }
		public static string  Talent32_Desc { get { return Get("Talent32_Desc"); } }
		public static string  Talent32_Name { get { return Get("Talent32_Name"); } }
		public static string  Talent33_Desc { get { return Get("Talent33_Desc"); } }
		public static string  Talent33_Name { get { return Get("Talent33_Name"); } }
		public static string  Talent34_Desc { get { return Get("Talent34_Desc"); } }
		public static string  Talent34_Name { get { return Get("Talent34_Name"); } }
		public static string  Talent35_Desc { get { return Get("Talent35_Desc"); } }
		public static string  Talent35_Name { get { return Get("Talent35_Name"); } }
		public static string  Talent36_Desc { get { return Get("Talent36_Desc"); } }
		public static string  Talent36_Name { get { return Get("Talent36_Name"); } }
		public static string  Talent37_Desc { get { return Get("Talent37_Desc"); } }
		public static string  Talent37_Name { get { return Get("Talent37_Name"); } }
		public static string  Talent38_Desc { get { return Get("Talent38_Desc"); } }
		public static string  Talent38_Name { get { return Get("Talent38_Name"); } }
		public static string  Talent39_Desc { get { return Get("Talent39_Desc"); } }
		public static string  Talent39_Name { get { return Get("Talent39_Name"); } }
		public static string  Talent3_Desc { get { return Get("Talent3_Desc"); } }
		public static string  Talent3_Name { get { return Get("Talent3_Name"); } }
		public static string  Talent40_Desc { get { return Get("Talent40_Desc"); } }
		public static string  Talent40_Name { get { return Get("Talent40_Name"); } }
		public static string  Talent41_Desc { get { return Get("Talent41_Desc"); } }
		public static string  Talent41_Name { get { return Get("Talent41_Name"); } }
		public static string  Talent42_Desc { get { return Get("Talent42_Desc"); } }
		public static string  Talent42_Name { get { return Get("Talent42_Name"); } }
		public static string  Talent43_Desc { get { return Get("Talent43_Desc"); } }
		public static string  Talent43_Name { get { return Get("Talent43_Name"); } }
		public static string  Talent44_Desc { get { return Get("Talent44_Desc"); } }
		public static string  Talent44_Name { get { return Get("Talent44_Name"); } }
		public static string  Talent45_Desc { get { return Get("Talent45_Desc"); } }
		public static string  Talent45_Name { get { return Get("Talent45_Name"); } }
		public static string  Talent46_Desc { get { return Get("Talent46_Desc"); } }
		public static string  Talent46_Name { get { return Get("Talent46_Name"); } }
		public static string  Talent47_Desc { get { return Get("Talent47_Desc"); } }
		public static string  Talent47_Name { get { return Get("Talent47_Name"); } }
		public static string  Talent48_Desc { get { return Get("Talent48_Desc"); } }
		public static string  Talent48_Name { get { return Get("Talent48_Name"); } }
		public static string  Talent49_Desc { get { return Get("Talent49_Desc"); } }
		public static string  Talent49_Name { get { return Get("Talent49_Name"); } }
		public static string  Talent4_Desc { get { return Get("Talent4_Desc"); } }
		public static string  Talent4_Name { get { return Get("Talent4_Name"); } }
		/// <summary>
		/// Talent50 to Talent53 are the last two-digit entries. They are followed by single-digit
		/// Talent5 to Talent9, which close the block by the same ordinal rule.
		/// </summary>
		public static string  Talent50_Desc { get { return Get("Talent50_Desc"); } }
		public static string  Talent50_Name { get { return Get("Talent50_Name"); } }
		public static string  Talent51_Desc { get { return Get("Talent51_Desc"); } }
		public static string  Talent51_Name { get { return Get("Talent51_Name"); } }
		public static string  Talent52_Desc { get { return Get("Talent52_Desc"); } }
		public static string  Talent52_Name { get { return Get("Talent52_Name"); } }
		public static string  Talent53_Desc { get { return Get("Talent53_Desc"); } }
		public static string  Talent53_Name { get { return Get("Talent53_Name"); } }
		public static string  Talent5_Desc { get { return Get("Talent5_Desc"); } }
		public static string  Talent5_Name { get { return Get("Talent5_Name"); } }
		public static string  Talent6_Desc { get { return Get("Talent6_Desc"); } }
		public static string  Talent6_Name { get { return Get("Talent6_Name"); } }
		public static string  Talent7_Desc { get { return Get("Talent7_Desc"); } }
		public static string  Talent7_Name { get { return Get("Talent7_Name"); } }
		public static string  Talent8_Desc { get { return Get("Talent8_Desc"); } }
		public static string  Talent8_Name { get { return Get("Talent8_Name"); } }
		public static string  Talent9_Desc { get { return Get("Talent9_Desc"); } }
		public static string  Talent9_Name { get { return Get("Talent9_Name"); } }
		/// <summary>
		/// TalentBonus_Stat comes after Talent9_Name because 'B' (0x42) sorts after '9' (0x39). It
		/// is a separate key, not one of the numbered talents.
		/// </summary>
		public static string  TalentBonus_Stat { get { return Get("TalentBonus_Stat"); } }
		/// <summary>
		/// These report keys are returned verbatim from Get. Any placeholders the stored text may
		/// contain are not filled in here, so a caller that needs substituted values must format
		/// the string itself.
		/// </summary>
		public static string  TargetCellIsEmpty_Report { get { return Get("TargetCellIsEmpty_Report"); } }
		public static string  TargetUserWasntAbleToReceiveResources_Report { get { return Get("TargetUserWasntAbleToReceiveResources_Report"); } }
		/// <summary>
		/// The Task* families run T1 to T6, six tiers, while the Siege and Spies cost keys stop at
		/// T5. Nothing in this class links the two tier ranges; each entry is a literal of its own.
		/// </summary>
		public static string  TaskCompleteMissionT1_Name { get { return Get("TaskCompleteMissionT1_Name"); } }
		public static string  TaskCompleteMissionT2_Name { get { return Get("TaskCompleteMissionT2_Name"); } }
		public static string  TaskCompleteMissionT3_Name { get { return Get("TaskCompleteMissionT3_Name"); } }
		public static string  TaskCompleteMissionT4_Name { get { return Get("TaskCompleteMissionT4_Name"); } }
		public static string  TaskCompleteMissionT5_Name { get { return Get("TaskCompleteMissionT5_Name"); } }
		public static string  TaskCompleteMissionT6_Name { get { return Get("TaskCompleteMissionT6_Name"); } }
		public static string  TaskDamageCreepT1_Name { get { return Get("TaskDamageCreepT1_Name"); } }
		public static string  TaskDamageCreepT2_Name { get { return Get("TaskDamageCreepT2_Name"); } }
		public static string  TaskDamageCreepT3_Name { get { return Get("TaskDamageCreepT3_Name"); } }
		public static string  TaskDamageCreepT4_Name { get { return Get("TaskDamageCreepT4_Name"); } }
		public static string  TaskDamageCreepT5_Name { get { return Get("TaskDamageCreepT5_Name"); } }
		public static string  TaskDamageCreepT6_Name { get { return Get("TaskDamageCreepT6_Name"); } }
		/// <summary>
		/// The two TaskInfluence keys differ only in their ByBuild and ByLearn infix. Each maps to
		/// its own term.
		/// </summary>
		public static string  TaskInfluenceByBuild_Name { get { return Get("TaskInfluenceByBuild_Name"); } }
		public static string  TaskInfluenceByLearn_Name { get { return Get("TaskInfluenceByLearn_Name"); } }
		public static string  TaskKillUnitT1_Name { get { return Get("TaskKillUnitT1_Name"); } }
		public static string  TaskKillUnitT2_Name { get { return Get("TaskKillUnitT2_Name"); } }
		public static string  TaskKillUnitT3_Name { get { return Get("TaskKillUnitT3_Name"); } }
		public static string  TaskKillUnitT4_Name { get { return Get("TaskKillUnitT4_Name"); } }
		public static string  TaskKillUnitT5_Name { get { return Get("TaskKillUnitT5_Name"); } }
		public static string  TaskKillUnitT6_Name { get { return Get("TaskKillUnitT6_Name"); } }
		public static string  TaskOpenLokiChest_Name { get { return Get("TaskOpenLokiChest_Name"); } }
		public static string  TaskTrainUnitsT1_Name { get { return Get("TaskTrainUnitsT1_Name"); } }
		public static string  TaskTrainUnitsT2_Name { get { return Get("TaskTrainUnitsT2_Name"); } }
		public static string  TaskTrainUnitsT3_Name { get { return Get("TaskTrainUnitsT3_Name"); } }
		public static string  TaskTrainUnitsT4_Name { get { return Get("TaskTrainUnitsT4_Name"); } }
		public static string  TaskTrainUnitsT5_Name { get { return Get("TaskTrainUnitsT5_Name"); } }
		public static string  TaskTrainUnitsT6_Name { get { return Get("TaskTrainUnitsT6_Name"); } }
		/// <summary>
		/// The five TaskYield keys are ordered Food, Iron, Silver, Stone and Wood by ordinal
		/// comparison of the letter after TaskYield.
		/// </summary>
		public static string  TaskYieldFood_Name { get { return Get("TaskYieldFood_Name"); } }
		public static string  TaskYieldIron_Name { get { return Get("TaskYieldIron_Name"); } }
		public static string  TaskYieldSilver_Name { get { return Get("TaskYieldSilver_Name"); } }
		public static string  TaskYieldStone_Name { get { return Get("TaskYieldStone_Name"); } }
		public static string  TaskYieldWood_Name { get { return Get("TaskYieldWood_Name"); } }
		/// <summary>
		/// Tasks follows TaskYieldWood_Name because 's' (0x73) sorts after 'Y' (0x59).
		/// TaxPercent_Name then follows Tasks because 'x' sorts after 's'.
		/// </summary>
		public static string  Tasks { get { return Get("Tasks"); } }
		public static string  TaxPercent_Name { get { return Get("TaxPercent_Name"); } }
		/// <summary>
		/// Tech100 and Tech101 come before Tech10 because at the seventh character '0' and '1' sort
		/// before '_'. This entry and the next are independent lookups like the numbered Talent
		/// pairs.
		/// </summary>
		public static string  Tech100_Desc { get { return Get("Tech100_Desc"); } }
		public static string  Tech100_Name { get { return Get("Tech100_Name"); } }
		public static string  Tech101_Desc { get { return Get("Tech101_Desc"); } }
		public static string  Tech101_Name { get { return Get("Tech101_Name"); } }
		public static string  Tech10_Desc { get { return Get("Tech10_Desc"); } }
		public static string  Tech10_Name { get { return Get("Tech10_Name"); } }
		public static string  Tech11_Desc { get { return Get("Tech11_Desc"); } }
		public static string  Tech11_Name { get { return Get("Tech11_Name"); } }
		public static string  Tech12_Desc { get { return Get("Tech12_Desc"); } }
		public static string  Tech12_Name { get { return Get("Tech12_Name"); } }
		public static string  Tech13_Desc { get { return Get("Tech13_Desc"); } }
		public static string  Tech13_Name { get { return Get("Tech13_Name"); } }
		public static string  Tech14_Desc { get { return Get("Tech14_Desc"); } }
		public static string  Tech14_Name { get { return Get("Tech14_Name"); } }
		public static string  Tech15_Desc { get { return Get("Tech15_Desc"); } }
		public static string  Tech15_Name { get { return Get("Tech15_Name"); } }
		/// <summary>
		/// Tech16_Name is the last term exposed in this declaration. Like every entry above, it
		/// performs a fresh Get call on each read and passes the result straight to the caller.
		/// </summary>
		public static string  Tech16_Desc { get { return Get("Tech16_Desc"); } }
		public static string  Tech16_Name { get { return Get("Tech16_Name"); } }
	}
}
