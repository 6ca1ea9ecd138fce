/*
 * Exposes localized text as read-only static properties of the partial ScriptLocalization class,
 * one property per term key, in a run from AttentionTitle to the chat moderation buttons. Every
 * getter passes a fixed key string to Get and returns whatever Get gives back. Nothing is stored,
 * so each read repeats the lookup and reflects Get's state at that moment. The properties share no
 * fields and need no call order among themselves. Only Get decides which string a key yields and
 * what happens when a key has no entry. In most properties the key equals the property name; three
 * long ones use a shortened name.
 */
using UnityEngine;


namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// Every member below follows this shape. The string literal handed to Get is the term key,
		/// and it alone selects the text. Renaming a property leaves the lookup unchanged, while
		/// editing the literal changes which term is read for every caller of that property.
		/// </summary>
		public static string AttentionTitle
		{
			get
			{
				// Nothing is cached in the property. Two reads of AttentionTitle make two Get
				// calls, and each read returns whatever Get yields at that time. A caller that
				// needs one fixed value across several uses has to keep its own copy.
				return Get ("AttentionTitle");
			}
		}
		
		/// <summary>
		/// AutoCompleteQuestsFlag_Name, AutoCompleteClanQuestsFlag_Name and
		/// AutoCompleteVipQuestsFlag_Name differ only in the word between AutoComplete and Quests.
		/// Each is a separate term, so text defined for one key does not supply the other two.
		/// </summary>
		public static string AutoCompleteClanQuestsFlag_Name
		{
			get
			{
				return Get ("AutoCompleteClanQuestsFlag_Name");
			}
		}
		
		public static string AutoCompleteQuestsFlag_Name
		{
			get
			{
				return Get ("AutoCompleteQuestsFlag_Name");
			}
		}
		
		public static string AutoCompleteVipQuestsFlag_Name
		{
			get
			{
				return Get ("AutoCompleteVipQuestsFlag_Name");
			}
		}
		
		public static string AvailableID
		{
			get
			{
				return Get ("AvailableID");
			}
		}
		
		public static string Avatar
		{
			get
			{
				return Get ("Avatar");
			}
		}
		
		public static string Back
		{
			get
			{
				return Get ("Back");
			}
		}
		
		/// <summary>
		/// BadAllianceName_Popup and BadAllianceTag_Popup are separate keys even though their names
		/// differ by one word. Code showing a popup must pick the property that matches which field
		/// was rejected, because neither getter falls back to the other.
		/// </summary>
		public static string BadAllianceName_Popup
		{
			get
			{
				return Get ("BadAllianceName_Popup");
			}
		}
		
		public static string BadAllianceTag_Popup
		{
			get
			{
				return Get ("BadAllianceTag_Popup");
			}
		}
		
		public static string BanUser
		{
			get
			{
				return Get ("BanUser");
			}
		}
		
		public static string BankGoToButton
		{
			get
			{
				return Get ("BankGoToButton");
			}
		}
		
		/// <summary>
		/// The BankOffer_ keys that follow are grouped only by their shared prefix, since the
		/// properties are ordered by name. No property here combines them; any joining or
		/// formatting of bonus, price and time-limit text happens in the code that reads these
		/// properties.
		/// </summary>
		public static string BankOffer_BonusText
		{
			get
			{
				return Get ("BankOffer_BonusText");
			}
		}
		
		public static string BankOffer_EstimatedPriceInGoldText
		{
			get
			{
				return Get ("BankOffer_EstimatedPriceInGoldText");
			}
		}
		
		public static string BankOffer_SpecialOfferMissed
		{
			get
			{
				return Get ("BankOffer_SpecialOfferMissed");
			}
		}
		
		public static string BankOffer_TimeLimitText
		{
			get
			{
				return Get ("BankOffer_TimeLimitText");
			}
		}
		
		/// <summary>
		/// Bank_Hint and Bank_Tab come after every BankOffer_ key. The properties follow ordinal
		/// character order, and the uppercase 'O' (0x4F) sorts before '_' (0x5F). A new Bank key
		/// should be placed by the same rule so that it can be found next to its neighbours.
		/// </summary>
		public static string Bank_Hint
		{
			get
			{
				return Get ("Bank_Hint");
			}
		}
		
		public static string Bank_Tab
		{
			get
			{
				return Get ("Bank_Tab");
			}
		}
		
		public static string BannedUserPopupTitle
		{
			get
			{
				return Get ("BannedUserPopupTitle");
			}
		}
		
		/// <summary>
		/// Barracks2_Desc and Barracks_Desc are distinct keys; the digit is part of the key and is
		/// not an index. Reading Barracks2_Desc never returns the Barracks_Desc text unless Get
		/// maps them that way.
		/// </summary>
		public static string Barracks2_Desc
		{
			get
			{
				return Get ("Barracks2_Desc");
			}
		}
		
		public static string Barracks_CantDestroy
		{
			get
			{
				return Get ("Barracks_CantDestroy");
			}
		}
		
		public static string Barracks_Desc
		{
			get
			{
				return Get ("Barracks_Desc");
			}
		}
		
		public static string Barracks_Name
		{
			get
			{
				return Get ("Barracks_Name");
			}
		}
		
		public static string Battle
		{
			get
			{
				return Get ("Battle");
			}
		}
		
		public static string BeastMarchLimitReached
		{
			get
			{
				return Get ("BeastMarchLimitReached");
			}
		}
		
		public static string BeastResearchPopupText
		{
			get
			{
				return Get ("BeastResearchPopupText");
			}
		}
		
		/// <summary>
		/// Beast_Desc, Beast_Name, Beasts and Beasts_name are four different keys that differ by
		/// singular or plural form and by the case of "name". The getter passes the literal
		/// exactly, so a caller must choose the property whose key matches the stored term.
		/// </summary>
		public static string Beast_Desc
		{
			get
			{
				return Get ("Beast_Desc");
			}
		}
		
		public static string Beast_Name
		{
			get
			{
				return Get ("Beast_Name");
			}
		}
		
		public static string Beasts
		{
			get
			{
				return Get ("Beasts");
			}
		}
		
		/// <summary>
		/// Beasts1 to Beasts4 each have a _desc and a _name key, written in lowercase here, unlike
		/// the _Name suffix used by many other keys. The literal must keep that casing for the
		/// lookup to reach the intended term.
		/// </summary>
		public static string Beasts1_desc
		{
			get
			{
				return Get ("Beasts1_desc");
			}
		}
		
		public static string Beasts1_name
		{
			get
			{
				return Get ("Beasts1_name");
			}
		}
		
		public static string Beasts2_desc
		{
			get
			{
				return Get ("Beasts2_desc");
			}
		}
		
		public static string Beasts2_name
		{
			get
			{
				return Get ("Beasts2_name");
			}
		}
		
		public static string Beasts3_desc
		{
			get
			{
				return Get ("Beasts3_desc");
			}
		}
		
		public static string Beasts3_name
		{
			get
			{
				return Get ("Beasts3_name");
			}
		}
		
		public static string Beasts4_desc
		{
			get
			{
				return Get ("Beasts4_desc");
			}
		}
		
		public static string Beasts4_name
		{
			get
			{
				return Get ("Beasts4_name");
			}
		}
		
		/// <summary>
		/// The Beasts stat keys run from here down to BeastsTrainWasFinished. Each key ends in
		/// _Name where it names a stat, so the same stat appears as one term per property, with no
		/// derived or composed key.
		/// </summary>
		public static string BeastsAttackPercent_Name
		{
			get
			{
				return Get ("BeastsAttackPercent_Name");
			}
		}
		
		public static string BeastsDefencePercent_Name
		{
			get
			{
				return Get ("BeastsDefencePercent_Name");
			}
		}
		
		public static string BeastsMaxAliveNumberValue_Name
		{
			get
			{
				return Get ("BeastsMaxAliveNumberValue_Name");
			}
		}
		
		public static string BeastsMaxSizeInMarchValue_Name
		{
			get
			{
				return Get ("BeastsMaxSizeInMarchValue_Name");
			}
		}
		
		public static string BeastsMaximumAliveReached
		{
			get
			{
				return Get ("BeastsMaximumAliveReached");
			}
		}
		
		/// <summary>
		/// BeastsT1CostPercent_Name to BeastsT5CostPercent_Name give five keys, one for each tier
		/// number from 1 to 5. The tier is fixed in the literal and is not passed as a parameter,
		/// so a further tier would need its own property.
		/// </summary>
		public static string BeastsT1CostPercent_Name
		{
			get
			{
				return Get ("BeastsT1CostPercent_Name");
			}
		}
		
		public static string BeastsT2CostPercent_Name
		{
			get
			{
				return Get ("BeastsT2CostPercent_Name");
			}
		}
		
		public static string BeastsT3CostPercent_Name
		{
			get
			{
				return Get ("BeastsT3CostPercent_Name");
			}
		}
		
		public static string BeastsT4CostPercent_Name
		{
			get
			{
				return Get ("BeastsT4CostPercent_Name");
			}
		}
		
		public static string BeastsT5CostPercent_Name
		{
			get
			{
				return Get ("BeastsT5CostPercent_Name");
			}
		}
		
		public static string BeastsTrainCapacityValue_Name
		{
			get
			{
				return Get ("BeastsTrainCapacityValue_Name");
			}
		}
		
		public static string BeastsTrainWasFinished
		{
			get
			{
				return Get ("BeastsTrainWasFinished");
			}
		}
		
		/// <summary>
		/// Beasts_name sits after BeastsTrainWasFinished because 'T' (0x54) sorts before '_' (0x5F)
		/// in ordinal order, even though it reads like a heading for the group.
		/// </summary>
		public static string Beasts_name
		{
			get
			{
				return Get ("Beasts_name");
			}
		}
		
		public static string Belarusian_Name
		{
			get
			{
				return Get ("Belarusian_Name");
			}
		}
		
		public static string BestOffer
		{
			get
			{
				return Get ("BestOffer");
			}
		}
		
		/// <summary>
		/// Blacklist and Blacklist_Name, like Boots and Boots_Name further down, are pairs where
		/// one key is the other plus a suffix. They are independent terms, and the suffix does not
		/// tell Get to derive one from the other.
		/// </summary>
		public static string Blacklist
		{
			get
			{
				return Get ("Blacklist");
			}
		}
		
		public static string Blacklist_Name
		{
			get
			{
				return Get ("Blacklist_Name");
			}
		}
		
		public static string Block
		{
			get
			{
				return Get ("Block");
			}
		}
		
		public static string Bonus_Hint
		{
			get
			{
				return Get ("Bonus_Hint");
			}
		}
		
		public static string Bonuses
		{
			get
			{
				return Get ("Bonuses");
			}
		}
		
		public static string BonusesButtonID
		{
			get
			{
				return Get ("BonusesButtonID");
			}
		}
		
		public static string BonusesFromSets
		{
			get
			{
				return Get ("BonusesFromSets");
			}
		}
		
		public static string BonusesFromTalents
		{
			get
			{
				return Get ("BonusesFromTalents");
			}
		}
		
		public static string Bonuses_Stat
		{
			get
			{
				return Get ("Bonuses_Stat");
			}
		}
		
		/// <summary>
		/// The Boost and Bonus keys from Bonus_Hint to BoostsShop_Tab are separate single terms.
		/// BonusesButtonID and BoostID end in ID but are still ordinary keys passed to Get like
		/// every other.
		/// </summary>
		public static string Boost
		{
			get
			{
				return Get ("Boost");
			}
		}
		
		public static string BoostActiveText
		{
			get
			{
				return Get ("BoostActiveText");
			}
		}
		
		public static string BoostBonus_Stat
		{
			get
			{
				return Get ("BoostBonus_Stat");
			}
		}
		
		public static string BoostCardProvider_Name
		{
			get
			{
				return Get ("BoostCardProvider_Name");
			}
		}
		
		public static string BoostEventDescShort
		{
			get
			{
				return Get ("BoostEventDescShort");
			}
		}
		
		public static string BoostID
		{
			get
			{
				return Get ("BoostID");
			}
		}
		
		public static string BoosterBundle_Title
		{
			get
			{
				return Get ("BoosterBundle_Title");
			}
		}
		
		public static string Boosts
		{
			get
			{
				return Get ("Boosts");
			}
		}
		
		public static string BoostsShop_Tab
		{
			get
			{
				return Get ("BoostsShop_Tab");
			}
		}
		
		/// <summary>
		/// Boots and Boots_Name are both looked up verbatim. The extra _Name suffix selects a
		/// different term, so swapping one property for the other changes the displayed text.
		/// </summary>
		public static string Boots
		{
			get
			{
				return Get ("Boots");
			}
		}
		
		public static string Boots_Name
		{
			get
			{
				return Get ("Boots_Name");
			}
		}
		
		public static string BoughtForGold_Notif
		{
			get
			{
				return Get ("BoughtForGold_Notif");
			}
		}
		
		public static string Build
		{
			get
			{
				return Get ("Build");
			}
		}
		
		/// <summary>
		/// BuildForGold and BuildForRes are two keys that differ only in their last word. A caller
		/// offering both payment choices reads each property separately; no shared key or argument
		/// selects between them.
		/// </summary>
		public static string BuildForGold
		{
			get
			{
				return Get ("BuildForGold");
			}
		}
		
		public static string BuildForRes
		{
			get
			{
				return Get ("BuildForRes");
			}
		}
		
		public static string BuildNotification
		{
			get
			{
				return Get ("BuildNotification");
			}
		}
		
		public static string BuildNotificationInfo
		{
			get
			{
				return Get ("BuildNotificationInfo");
			}
		}
		
		public static string BuildingConstruction
		{
			get
			{
				return Get ("BuildingConstruction");
			}
		}
		
		public static string BuildingDeconstruction
		{
			get
			{
				return Get ("BuildingDeconstruction");
			}
		}
		
		public static string BuildingProvider_Name
		{
			get
			{
				return Get ("BuildingProvider_Name");
			}
		}
		
		public static string BuildingSpeedPercentEvent_Desc
		{
			get
			{
				return Get ("BuildingSpeedPercentEvent_Desc");
			}
		}
		
		public static string BuildingSpeedPercent_CategoryDesc
		{
			get
			{
				return Get ("BuildingSpeedPercent_CategoryDesc");
			}
		}
		
		/// <summary>
		/// BuildingSpeedPercent_Desc and BuildingSpeedPercent_Desc1 are two independent keys. The
		/// trailing 1 is part of the literal, not a position within the first term, and the same
		/// holds for ChatBanReportKind_Desc1 further down.
		/// </summary>
		public static string BuildingSpeedPercent_Desc
		{
			get
			{
				return Get ("BuildingSpeedPercent_Desc");
			}
		}
		
		public static string BuildingSpeedPercent_Desc1
		{
			get
			{
				return Get ("BuildingSpeedPercent_Desc1");
			}
		}
		
		public static string BuildingSpeedPercent_Name
		{
			get
			{
				return Get ("BuildingSpeedPercent_Name");
			}
		}
		
		public static string BuildingTitle
		{
			get
			{
				return Get ("BuildingTitle");
			}
		}
		
		public static string BuildingUpgradeMessage
		{
			get
			{
				return Get ("BuildingUpgradeMessage");
			}
		}
		
		public static string BuildingUpgraded
		{
			get
			{
				return Get ("BuildingUpgraded");
			}
		}
		
		public static string Building_Stat
		{
			get
			{
				return Get ("Building_Stat");
			}
		}
		
		public static string BuildingsInfluenceStat
		{
			get
			{
				return Get ("BuildingsInfluenceStat");
			}
		}
		
		public static string BuildingsList
		{
			get
			{
				return Get ("BuildingsList");
			}
		}
		
		public static string Buildings_Stat
		{
			get
			{
				return Get ("Buildings_Stat");
			}
		}
		
		public static string ButtonSkip
		{
			get
			{
				return Get ("ButtonSkip");
			}
		}
		
		public static string Buy
		{
			get
			{
				return Get ("Buy");
			}
		}
		
		public static string BuyAndApply
		{
			get
			{
				return Get ("BuyAndApply");
			}
		}
		
		public static string BuyCardPopupDescription
		{
			get
			{
				return Get ("BuyCardPopupDescription");
			}
		}
		
		public static string BuyLandmarks_Tab
		{
			get
			{
				return Get ("BuyLandmarks_Tab");
			}
		}
		
		/// <summary>
		/// The C_ keys come in _Desc/_Name pairs for three NPC kinds. They sort ahead of Cache_Tab
		/// and CacheTab_ because '_' (0x5F) is lower than 'a' (0x61) in ordinal order.
		/// </summary>
		public static string C_FriendVillageNpc_Desc
		{
			get
			{
				return Get ("C_FriendVillageNpc_Desc");
			}
		}
		
		public static string C_FriendVillageNpc_Name
		{
			get
			{
				return Get ("C_FriendVillageNpc_Name");
			}
		}
		
		public static string C_OrcVillageNpc_Desc
		{
			get
			{
				return Get ("C_OrcVillageNpc_Desc");
			}
		}
		
		public static string C_OrcVillageNpc_Name
		{
			get
			{
				return Get ("C_OrcVillageNpc_Name");
			}
		}
		
		public static string C_RuinsNpc_Desc
		{
			get
			{
				return Get ("C_RuinsNpc_Desc");
			}
		}
		
		public static string C_RuinsNpc_Name
		{
			get
			{
				return Get ("C_RuinsNpc_Name");
			}
		}
		
		/// <summary>
		/// The literal CacheTab_DublicateGemWarningText must match the stored term character for
		/// character. Its spelling has to stay exactly as written here, even if the property itself
		/// is renamed.
		/// </summary>
		public static string CacheTab_DublicateGemWarningText
		{
			get
			{
				return Get ("CacheTab_DublicateGemWarningText");
			}
		}
		
		public static string CacheTab_MaxGemRarityText
		{
			get
			{
				return Get ("CacheTab_MaxGemRarityText");
			}
		}
		
		public static string Cache_Tab
		{
			get
			{
				return Get ("Cache_Tab");
			}
		}
		
		/// <summary>
		/// The CampaignMini keys from 10 to 22 all end with _Text_Chapter1. The number is fixed in
		/// each literal and is not formatted in from a variable, so each step has exactly one
		/// property and reading a different step needs a different property.
		/// </summary>
		public static string CampaignMini10_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini10_Text_Chapter1");
			}
		}
		
		public static string CampaignMini11_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini11_Text_Chapter1");
			}
		}
		
		public static string CampaignMini12_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini12_Text_Chapter1");
			}
		}
		
		public static string CampaignMini13_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini13_Text_Chapter1");
			}
		}
		
		public static string CampaignMini14_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini14_Text_Chapter1");
			}
		}
		
		public static string CampaignMini15_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini15_Text_Chapter1");
			}
		}
		
		public static string CampaignMini16_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini16_Text_Chapter1");
			}
		}
		
		public static string CampaignMini17_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini17_Text_Chapter1");
			}
		}
		
		public static string CampaignMini18_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini18_Text_Chapter1");
			}
		}
		
		public static string CampaignMini19_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini19_Text_Chapter1");
			}
		}
		
		public static string CampaignMini20_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini20_Text_Chapter1");
			}
		}
		
		public static string CampaignMini21_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini21_Text_Chapter1");
			}
		}
		
		public static string CampaignMini22_Text_Chapter1
		{
			get
			{
				return Get ("CampaignMini22_Text_Chapter1");
			}
		}
		
		public static string CampaignTut10_Text
		{
			get
			{
				return Get ("CampaignTut10_Text");
			}
		}
		
		public static string CampaignTut11_Text
		{
			get
			{
				return Get ("CampaignTut11_Text");
			}
		}
		
		public static string CampaignTut12_Text
		{
			get
			{
				return Get ("CampaignTut12_Text");
			}
		}
		
		public static string CampaignTut13_Text
		{
			get
			{
				return Get ("CampaignTut13_Text");
			}
		}
		
		public static string CampaignTut14_Text
		{
			get
			{
				return Get ("CampaignTut14_Text");
			}
		}
		
		public static string CampaignTut15_Text
		{
			get
			{
				return Get ("CampaignTut15_Text");
			}
		}
		
		public static string CampaignTut18_Text
		{
			get
			{
				return Get ("CampaignTut18_Text");
			}
		}
		
		public static string CampaignTut19_Text
		{
			get
			{
				return Get ("CampaignTut19_Text");
			}
		}
		
		/// <summary>
		/// CampaignTut1_Text comes after CampaignTut19_Text because the properties follow ordinal
		/// order. At the character after "CampaignTut1", the digits '0' to '9' (0x30 to 0x39) sort
		/// below '_' (0x5F), so every two-digit key starting with 1 comes before the one-digit key.
		/// </summary>
		public static string CampaignTut1_Text
		{
			get
			{
				return Get ("CampaignTut1_Text");
			}
		}
		
		public static string CampaignTut20_Text
		{
			get
			{
				return Get ("CampaignTut20_Text");
			}
		}
		
		public static string CampaignTut27_Text
		{
			get
			{
				return Get ("CampaignTut27_Text");
			}
		}
		
		public static string CampaignTut28_Text
		{
			get
			{
				return Get ("CampaignTut28_Text");
			}
		}
		
		/// <summary>
		/// CampaignTut2_Text follows CampaignTut28_Text for the same ordinal reason, and
		/// CampaignTut3_Text through CampaignTut9_Text come after it. A key looked up by its step
		/// number needs its exact literal, not its position in this list.
		/// </summary>
		public static string CampaignTut2_Text
		{
			get
			{
				return Get ("CampaignTut2_Text");
			}
		}
		
		public static string CampaignTut3_Text
		{
			get
			{
				return Get ("CampaignTut3_Text");
			}
		}
		
		public static string CampaignTut4_Text
		{
			get
			{
				return Get ("CampaignTut4_Text");
			}
		}
		
		public static string CampaignTut5_Text
		{
			get
			{
				return Get ("CampaignTut5_Text");
			}
		}
		
		public static string CampaignTut6_Text
		{
			get
			{
				return Get ("CampaignTut6_Text");
			}
		}
		
		public static string CampaignTut7_Text
		{
			get
			{
				return Get ("CampaignTut7_Text");
			}
		}
		
		public static string CampaignTut8_Text
		{
			get
			{
				return Get ("CampaignTut8_Text");
			}
		}
		
		public static string CampaignTut9_Text
		{
			get
			{
				return Get ("CampaignTut9_Text");
			}
		}
		
		/// <summary>
		/// Campaign_ButtLock_Message comes after every CampaignTut key because 'T' (0x54) sorts
		/// before '_' (0x5F). It is looked up verbatim, including its abbreviated middle word.
		/// </summary>
		public static string Campaign_ButtLock_Message
		{
			get
			{
				return Get ("Campaign_ButtLock_Message");
			}
		}
		
		/// <summary>
		/// Cancel is a standalone key. The Cancel...TimerConfirm keys below each carry the name of
		/// their timer in the literal, so the confirmation text for crafting, healing, research,
		/// training and the rest is chosen by which property the caller reads.
		/// </summary>
		public static string Cancel
		{
			get
			{
				return Get ("Cancel");
			}
		}
		
		public static string CancelBeastsTrainTimerConfirm
		{
			get
			{
				return Get ("CancelBeastsTrainTimerConfirm");
			}
		}
		
		public static string CancelBuildTimerConfirm
		{
			get
			{
				return Get ("CancelBuildTimerConfirm");
			}
		}
		
		public static string CancelCraftTimerConfirm
		{
			get
			{
				return Get ("CancelCraftTimerConfirm");
			}
		}
		
		public static string CancelFuseTimerConfirm
		{
			get
			{
				return Get ("CancelFuseTimerConfirm");
			}
		}
		
		public static string CancelHealTimerConfirm
		{
			get
			{
				return Get ("CancelHealTimerConfirm");
			}
		}
		
		public static string CancelInvite
		{
			get
			{
				return Get ("CancelInvite");
			}
		}
		
		public static string CancelResearchTimerConfirm
		{
			get
			{
				return Get ("CancelResearchTimerConfirm");
			}
		}
		
		public static string CancelTrainTimerConfirm
		{
			get
			{
				return Get ("CancelTrainTimerConfirm");
			}
		}
		
		/// <summary>
		/// CannotFuseLegendaryMaterials and CannotImproveLegendaryGems are separate keys even
		/// though they share the Cannot...Legendary shape. Each getter returns only its own term.
		/// </summary>
		public static string CannotFuseLegendaryMaterials
		{
			get
			{
				return Get ("CannotFuseLegendaryMaterials");
			}
		}
		
		public static string CannotImproveLegendaryGems
		{
			get
			{
				return Get ("CannotImproveLegendaryGems");
			}
		}
		
		/// <summary>
		/// The _Report keys from here to CantSendReinforcement... form one group by suffix. The
		/// suffix belongs to the key literal, and a caller building a report line must read the
		/// property whose literal carries _Report, not the similarly named key without it.
		/// </summary>
		public static string CantAttackAllianceHallWithShield_Report
		{
			get
			{
				return Get ("CantAttackAllianceHallWithShield_Report");
			}
		}
		
		public static string CantAttackAlliedAllianceHall_Report
		{
			get
			{
				return Get ("CantAttackAlliedAllianceHall_Report");
			}
		}
		
		public static string CantAttackAlliedCity_Report
		{
			get
			{
				return Get ("CantAttackAlliedCity_Report");
			}
		}
		
		public static string CantAttackCityWithShield_Report
		{
			get
			{
				return Get ("CantAttackCityWithShield_Report");
			}
		}
		
		/// <summary>
		/// CantAttackOtherPlayerNpc and CantAttackOtherPlayerNpc_Report are separate terms, and
		/// CantAttackOthersNPC_Report is a third key with different spelling and casing. Each
		/// property passes its own literal unchanged.
		/// </summary>
		public static string CantAttackOtherPlayerNpc
		{
			get
			{
				return Get ("CantAttackOtherPlayerNpc");
			}
		}
		
		public static string CantAttackOtherPlayerNpc_Report
		{
			get
			{
				return Get ("CantAttackOtherPlayerNpc_Report");
			}
		}
		
		public static string CantAttackOthersNPC_Report
		{
			get
			{
				return Get ("CantAttackOthersNPC_Report");
			}
		}
		
		public static string CantFightWithActiveShield_Report
		{
			get
			{
				return Get ("CantFightWithActiveShield_Report");
			}
		}
		
		/// <summary>
		/// The property name ends in _Rep, but the literal ends in _Report. Callers use the short
		/// name while Get receives the full key, so searching the code for the key by property name
		/// will not find this property.
		/// </summary>
		public static string CantInteractWithAllianceHallWhileNotInAlliance_Rep
		{
			get
			{
				return Get ("CantInteractWithAllianceHallWhileNotInAlliance_Report");
			}
		}
		
		/// <summary>
		/// The property name is cut off after _Repor, while the key passed to Get is the full
		/// ...WithActiveShield_Report. Any change to the term key must be made in the literal, not
		/// inferred from the property name.
		/// </summary>
		public static string CantParticipateInJointAttackWithActiveShield_Repor
		{
			get
			{
				return Get ("CantParticipateInJointAttackWithActiveShield_Report");
			}
		}
		
		/// <summary>
		/// The property name ends at ...ActiveShiel, while Get receives ...ActiveShield_Report. As
		/// with the two properties above, the name and the key differ, and only the literal decides
		/// the lookup.
		/// </summary>
		public static string CantSendReinforcementToAllianceHallWithActiveShiel
		{
			get
			{
				return Get ("CantSendReinforcementToAllianceHallWithActiveShield_Report");
			}
		}
		
		/// <summary>
		/// CantSetRankUpperThanYour is passed to Get exactly as written, with no trailing word, so
		/// the stored term must use this same key.
		/// </summary>
		public static string CantSetRankUpperThanYour
		{
			get
			{
				return Get ("CantSetRankUpperThanYour");
			}
		}
		
		/// <summary>
		/// CantTrainBeastHint and CantTrainBeastHint2 are two distinct keys; the 2 is not an index
		/// into the first term. CantTrainBeastTab is a third, separate term.
		/// </summary>
		public static string CantTrainBeastHint
		{
			get
			{
				return Get ("CantTrainBeastHint");
			}
		}
		
		public static string CantTrainBeastHint2
		{
			get
			{
				return Get ("CantTrainBeastHint2");
			}
		}
		
		public static string CantTrainBeastTab
		{
			get
			{
				return Get ("CantTrainBeastTab");
			}
		}
		
		/// <summary>
		/// Capacity, CapacityHint and CapacityID are three keys, followed by one Capacity_*_Stat
		/// key for each named building. They follow Capacity and CapacityID because 'I' (0x49)
		/// sorts before '_' (0x5F).
		/// </summary>
		public static string Capacity
		{
			get
			{
				return Get ("Capacity");
			}
		}
		
		public static string CapacityHint
		{
			get
			{
				return Get ("CapacityHint");
			}
		}
		
		public static string CapacityID
		{
			get
			{
				return Get ("CapacityID");
			}
		}
		
		public static string Capacity_Farm_Stat
		{
			get
			{
				return Get ("Capacity_Farm_Stat");
			}
		}
		
		public static string Capacity_Mine_Stat
		{
			get
			{
				return Get ("Capacity_Mine_Stat");
			}
		}
		
		public static string Capacity_Quarry_Stat
		{
			get
			{
				return Get ("Capacity_Quarry_Stat");
			}
		}
		
		public static string Capacity_Sawmill_Stat
		{
			get
			{
				return Get ("Capacity_Sawmill_Stat");
			}
		}
		
		public static string Capacity_StoreHouse_Stat
		{
			get
			{
				return Get ("Capacity_StoreHouse_Stat");
			}
		}
		
		public static string Capacity_Villa_Stat
		{
			get
			{
				return Get ("Capacity_Villa_Stat");
			}
		}
		
		/// <summary>
		/// Capture, Capture_process and Captured_by are independent keys. Capture_process and
		/// Captured_by keep lowercase words after the first, and those letters must match the
		/// stored term.
		/// </summary>
		public static string Capture
		{
			get
			{
				return Get ("Capture");
			}
		}
		
		public static string Capture_process
		{
			get
			{
				return Get ("Capture_process");
			}
		}
		
		public static string Captured_by
		{
			get
			{
				return Get ("Captured_by");
			}
		}
		
		/// <summary>
		/// The Card keys from here to CardXP_Name come in _Desc/_Name pairs, with _Desc first
		/// because 'D' (0x44) sorts before 'N' (0x4E). Each member of a pair is a separate lookup,
		/// so showing a card's title and description takes two reads.
		/// </summary>
		public static string CardAddInventorySlot_Desc
		{
			get
			{
				return Get ("CardAddInventorySlot_Desc");
			}
		}
		
		public static string CardAddInventorySlot_Name
		{
			get
			{
				return Get ("CardAddInventorySlot_Name");
			}
		}
		
		public static string CardChangeAllianceBanner_Desc
		{
			get
			{
				return Get ("CardChangeAllianceBanner_Desc");
			}
		}
		
		public static string CardChangeAllianceBanner_Name
		{
			get
			{
				return Get ("CardChangeAllianceBanner_Name");
			}
		}
		
		public static string CardChangeAllianceName_Desc
		{
			get
			{
				return Get ("CardChangeAllianceName_Desc");
			}
		}
		
		public static string CardChangeAllianceName_Name
		{
			get
			{
				return Get ("CardChangeAllianceName_Name");
			}
		}
		
		public static string CardChangeCityName_Desc
		{
			get
			{
				return Get ("CardChangeCityName_Desc");
			}
		}
		
		public static string CardChangeCityName_Name
		{
			get
			{
				return Get ("CardChangeCityName_Name");
			}
		}
		
		public static string CardChangeHeroName_Desc
		{
			get
			{
				return Get ("CardChangeHeroName_Desc");
			}
		}
		
		public static string CardChangeHeroName_Name
		{
			get
			{
				return Get ("CardChangeHeroName_Name");
			}
		}
		
		public static string CardChangeHero_Desc
		{
			get
			{
				return Get ("CardChangeHero_Desc");
			}
		}
		
		public static string CardChangeHero_Name
		{
			get
			{
				return Get ("CardChangeHero_Name");
			}
		}
		
		public static string CardChangePlayerAvatar_Desc
		{
			get
			{
				return Get ("CardChangePlayerAvatar_Desc");
			}
		}
		
		public static string CardChangePlayerAvatar_Name
		{
			get
			{
				return Get ("CardChangePlayerAvatar_Name");
			}
		}
		
		public static string CardChangePlayerName_Desc
		{
			get
			{
				return Get ("CardChangePlayerName_Desc");
			}
		}
		
		public static string CardChangePlayerName_Name
		{
			get
			{
				return Get ("CardChangePlayerName_Name");
			}
		}
		
		public static string CardDeleteBuilding_Desc
		{
			get
			{
				return Get ("CardDeleteBuilding_Desc");
			}
		}
		
		public static string CardDeleteBuilding_Name
		{
			get
			{
				return Get ("CardDeleteBuilding_Name");
			}
		}
		
		/// <summary>
		/// The resource cards CardFood, CardGold, CardIron, CardSilver, CardStone and CardWood are
		/// scattered through the list by ordinal name order rather than kept together. Their _Desc
		/// and _Name keys are chosen only by the literal in each getter.
		/// </summary>
		public static string CardFood_Desc
		{
			get
			{
				return Get ("CardFood_Desc");
			}
		}
		
		public static string CardFood_Name
		{
			get
			{
				return Get ("CardFood_Name");
			}
		}
		
		public static string CardGold_Desc
		{
			get
			{
				return Get ("CardGold_Desc");
			}
		}
		
		public static string CardGold_Name
		{
			get
			{
				return Get ("CardGold_Name");
			}
		}
		
		public static string CardGroupAttackSlot_Desc
		{
			get
			{
				return Get ("CardGroupAttackSlot_Desc");
			}
		}
		
		public static string CardGroupAttackSlot_Name
		{
			get
			{
				return Get ("CardGroupAttackSlot_Name");
			}
		}
		
		public static string CardHeroEnergy_Desc
		{
			get
			{
				return Get ("CardHeroEnergy_Desc");
			}
		}
		
		public static string CardHeroEnergy_Name
		{
			get
			{
				return Get ("CardHeroEnergy_Name");
			}
		}
		
		public static string CardHeroPointsReset_Desc
		{
			get
			{
				return Get ("CardHeroPointsReset_Desc");
			}
		}
		
		public static string CardHeroPointsReset_Name
		{
			get
			{
				return Get ("CardHeroPointsReset_Name");
			}
		}
		
		public static string CardIncreaseLandmarksLimit_Desc
		{
			get
			{
				return Get ("CardIncreaseLandmarksLimit_Desc");
			}
		}
		
		public static string CardIncreaseLandmarksLimit_Name
		{
			get
			{
				return Get ("CardIncreaseLandmarksLimit_Name");
			}
		}
		
		public static string CardIron_Desc
		{
			get
			{
				return Get ("CardIron_Desc");
			}
		}
		
		public static string CardIron_Name
		{
			get
			{
				return Get ("CardIron_Name");
			}
		}
		
		public static string CardMarchSpeed_Desc
		{
			get
			{
				return Get ("CardMarchSpeed_Desc");
			}
		}
		
		public static string CardMarchSpeed_Name
		{
			get
			{
				return Get ("CardMarchSpeed_Name");
			}
		}
		
		public static string CardMoveToDifferentKingdom_Desc
		{
			get
			{
				return Get ("CardMoveToDifferentKingdom_Desc");
			}
		}
		
		public static string CardMoveToDifferentKingdom_Name
		{
			get
			{
				return Get ("CardMoveToDifferentKingdom_Name");
			}
		}
		
		public static string CardRandomTeleport_Desc
		{
			get
			{
				return Get ("CardRandomTeleport_Desc");
			}
		}
		
		public static string CardRandomTeleport_Name
		{
			get
			{
				return Get ("CardRandomTeleport_Name");
			}
		}
		
		public static string CardRecallMarch_Desc
		{
			get
			{
				return Get ("CardRecallMarch_Desc");
			}
		}
		
		public static string CardRecallMarch_Name
		{
			get
			{
				return Get ("CardRecallMarch_Name");
			}
		}
		
		public static string CardRefreshClanQuest_Desc
		{
			get
			{
				return Get ("CardRefreshClanQuest_Desc");
			}
		}
		
		public static string CardRefreshClanQuest_Name
		{
			get
			{
				return Get ("CardRefreshClanQuest_Name");
			}
		}
		
		public static string CardRefreshDailyQuest_Desc
		{
			get
			{
				return Get ("CardRefreshDailyQuest_Desc");
			}
		}
		
		public static string CardRefreshDailyQuest_Name
		{
			get
			{
				return Get ("CardRefreshDailyQuest_Name");
			}
		}
		
		public static string CardRefreshVipQuest_Desc
		{
			get
			{
				return Get ("CardRefreshVipQuest_Desc");
			}
		}
		
		public static string CardRefreshVipQuest_Name
		{
			get
			{
				return Get ("CardRefreshVipQuest_Name");
			}
		}
		
		/// <summary>
		/// CardRevertTeleport_name ends in lowercase _name, unlike the _Name used by the other Card
		/// keys. The lookup key includes that lowercase suffix exactly as written.
		/// </summary>
		public static string CardRevertTeleport_name
		{
			get
			{
				return Get ("CardRevertTeleport_name");
			}
		}
		
		public static string CardSilver_Desc
		{
			get
			{
				return Get ("CardSilver_Desc");
			}
		}
		
		public static string CardSilver_Name
		{
			get
			{
				return Get ("CardSilver_Name");
			}
		}
		
		public static string CardStone_Desc
		{
			get
			{
				return Get ("CardStone_Desc");
			}
		}
		
		public static string CardStone_Name
		{
			get
			{
				return Get ("CardStone_Name");
			}
		}
		
		public static string CardTeleport_Desc
		{
			get
			{
				return Get ("CardTeleport_Desc");
			}
		}
		
		public static string CardTeleport_Name
		{
			get
			{
				return Get ("CardTeleport_Name");
			}
		}
		
		/// <summary>
		/// CardTimeBoost, CardVipPoints and CardVipTime keep the same _Desc/_Name pattern. Each key
		/// is read on every property access, with no shared state between a pair.
		/// </summary>
		public static string CardTimeBoost_Desc
		{
			get
			{
				return Get ("CardTimeBoost_Desc");
			}
		}
		
		public static string CardTimeBoost_Name
		{
			get
			{
				return Get ("CardTimeBoost_Name");
			}
		}
		
		public static string CardVipPoints_Desc
		{
			get
			{
				return Get ("CardVipPoints_Desc");
			}
		}
		
		public static string CardVipPoints_Name
		{
			get
			{
				return Get ("CardVipPoints_Name");
			}
		}
		
		public static string CardVipTime_Desc
		{
			get
			{
				return Get ("CardVipTime_Desc");
			}
		}
		
		public static string CardVipTime_Name
		{
			get
			{
				return Get ("CardVipTime_Name");
			}
		}
		
		public static string CardWood_Desc
		{
			get
			{
				return Get ("CardWood_Desc");
			}
		}
		
		public static string CardWood_Name
		{
			get
			{
				return Get ("CardWood_Name");
			}
		}
		
		public static string CardXP_Desc
		{
			get
			{
				return Get ("CardXP_Desc");
			}
		}
		
		public static string CardXP_Name
		{
			get
			{
				return Get ("CardXP_Name");
			}
		}
		
		/// <summary>
		/// CardsAvailable sorts after CardXP_Name because 's' (0x73) is higher than 'X' (0x58) in
		/// ordinal order. It is a single term with no pair.
		/// </summary>
		public static string CardsAvailable
		{
			get
			{
				return Get ("CardsAvailable");
			}
		}
		
		/// <summary>
		/// The Category_ keys each end in _Name and name one category apiece. Which category a
		/// caller shows depends only on the property it reads; nothing here maps a category value
		/// to a key.
		/// </summary>
		public static string Category_BuildTrigger_Name
		{
			get
			{
				return Get ("Category_BuildTrigger_Name");
			}
		}
		
		public static string Category_Done_Name
		{
			get
			{
				return Get ("Category_Done_Name");
			}
		}
		
		public static string Category_ResearchTrigger_Name
		{
			get
			{
				return Get ("Category_ResearchTrigger_Name");
			}
		}
		
		public static string Category_Suggested_Name
		{
			get
			{
				return Get ("Category_Suggested_Name");
			}
		}
		
		public static string Category_TrainTrigger_Name
		{
			get
			{
				return Get ("Category_TrainTrigger_Name");
			}
		}
		
		/// <summary>
		/// The Cavalry keys mirror the Beasts layout: four numbered _desc/_name pairs in lowercase,
		/// attack and defence percent names, five T1 to T5 cost keys, and Cavalry_name last because
		/// 'T' (0x54) sorts before '_' (0x5F).
		/// </summary>
		public static string Cavalry1_desc
		{
			get
			{
				return Get ("Cavalry1_desc");
			}
		}
		
		public static string Cavalry1_name
		{
			get
			{
				return Get ("Cavalry1_name");
			}
		}
		
		public static string Cavalry2_desc
		{
			get
			{
				return Get ("Cavalry2_desc");
			}
		}
		
		public static string Cavalry2_name
		{
			get
			{
				return Get ("Cavalry2_name");
			}
		}
		
		public static string Cavalry3_desc
		{
			get
			{
				return Get ("Cavalry3_desc");
			}
		}
		
		public static string Cavalry3_name
		{
			get
			{
				return Get ("Cavalry3_name");
			}
		}
		
		public static string Cavalry4_desc
		{
			get
			{
				return Get ("Cavalry4_desc");
			}
		}
		
		public static string Cavalry4_name
		{
			get
			{
				return Get ("Cavalry4_name");
			}
		}
		
		public static string CavalryAttackPercent_Name
		{
			get
			{
				return Get ("CavalryAttackPercent_Name");
			}
		}
		
		public static string CavalryDefencePercent_Name
		{
			get
			{
				return Get ("CavalryDefencePercent_Name");
			}
		}
		
		public static string CavalryT1CostPercent_Name
		{
			get
			{
				return Get ("CavalryT1CostPercent_Name");
			}
		}
		
		public static string CavalryT2CostPercent_Name
		{
			get
			{
				return Get ("CavalryT2CostPercent_Name");
			}
		}
		
		public static string CavalryT3CostPercent_Name
		{
			get
			{
				return Get ("CavalryT3CostPercent_Name");
			}
		}
		
		public static string CavalryT4CostPercent_Name
		{
			get
			{
				return Get ("CavalryT4CostPercent_Name");
			}
		}
		
		public static string CavalryT5CostPercent_Name
		{
			get
			{
				return Get ("CavalryT5CostPercent_Name");
			}
		}
		
		public static string Cavalry_name
		{
			get
			{
				return Get ("Cavalry_name");
			}
		}
		
		/// <summary>
		/// ChageRankHint is passed to Get exactly as spelled, while ChangeRank below uses a
		/// different spelling. Each literal must stay unchanged for its own term to resolve.
		/// </summary>
		public static string ChageRankHint
		{
			get
			{
				return Get ("ChageRankHint");
			}
		}
		
		public static string Chances
		{
			get
			{
				return Get ("Chances");
			}
		}
		
		public static string ChangeAllianceNameTab
		{
			get
			{
				return Get ("ChangeAllianceNameTab");
			}
		}
		
		/// <summary>
		/// ChangeAllienceBannerTab and ChangeAllienceDescriptionTab are spelled differently from
		/// ChangeAllianceNameTab just above. The keys must be kept exactly as written, since each
		/// getter matches only its own literal.
		/// </summary>
		public static string ChangeAllienceBannerTab
		{
			get
			{
				return Get ("ChangeAllienceBannerTab");
			}
		}
		
		public static string ChangeAllienceDescriptionTab
		{
			get
			{
				return Get ("ChangeAllienceDescriptionTab");
			}
		}
		
		public static string ChangeAvatar
		{
			get
			{
				return Get ("ChangeAvatar");
			}
		}
		
		public static string ChangeBanner_Hint
		{
			get
			{
				return Get ("ChangeBanner_Hint");
			}
		}
		
		public static string ChangeCityName_Hint
		{
			get
			{
				return Get ("ChangeCityName_Hint");
			}
		}
		
		public static string ChangeNameAndAvatar
		{
			get
			{
				return Get ("ChangeNameAndAvatar");
			}
		}
		
		public static string ChangeNamePopUp_Desc
		{
			get
			{
				return Get ("ChangeNamePopUp_Desc");
			}
		}
		
		public static string ChangeName_Hint
		{
			get
			{
				return Get ("ChangeName_Hint");
			}
		}
		
		public static string ChangeRank
		{
			get
			{
				return Get ("ChangeRank");
			}
		}
		
		public static string ChangeSkin
		{
			get
			{
				return Get ("ChangeSkin");
			}
		}
		
		public static string ChangeSkinPopup_Desc
		{
			get
			{
				return Get ("ChangeSkinPopup_Desc");
			}
		}
		
		public static string ChangeTownName
		{
			get
			{
				return Get ("ChangeTownName");
			}
		}
		
		public static string ChangeUserPic_Hint
		{
			get
			{
				return Get ("ChangeUserPic_Hint");
			}
		}
		
		/// <summary>
		/// Change_Hint comes after ChangeUserPic_Hint because 'U' (0x55) sorts before '_' (0x5F).
		/// It is a separate general key, not a fallback for the more specific Change...Hint terms.
		/// </summary>
		public static string Change_Hint
		{
			get
			{
				return Get ("Change_Hint");
			}
		}
		
		public static string CharacteristicsID
		{
			get
			{
				return Get ("CharacteristicsID");
			}
		}
		
		/// <summary>
		/// ChatBanReportKind_Desc and ChatBanReportKind_Desc1 are two independent terms that share
		/// ChatBanReportKind_Name as a sibling key. Each of the three is fetched on its own.
		/// </summary>
		public static string ChatBanReportKind_Desc
		{
			get
			{
				return Get ("ChatBanReportKind_Desc");
			}
		}
		
		public static string ChatBanReportKind_Desc1
		{
			get
			{
				return Get ("ChatBanReportKind_Desc1");
			}
		}
		
		public static string ChatBanReportKind_Name
		{
			get
			{
				return Get ("ChatBanReportKind_Name");
			}
		}
		
		public static string ChatID
		{
			get
			{
				return Get ("ChatID");
			}
		}
		
		/// <summary>
		/// The ChatModeration keys split into Ban banner and title text, Button...Desc descriptions
		/// and Button_ labels. ChatModerationButtonBan_Desc and ChatModerationButton_Ban differ in
		/// word order and suffix, so they resolve to different terms.
		/// </summary>
		public static string ChatModerationBan_Banner
		{
			get
			{
				return Get ("ChatModerationBan_Banner");
			}
		}
		
		public static string ChatModerationBan_Title
		{
			get
			{
				return Get ("ChatModerationBan_Title");
			}
		}
		
		public static string ChatModerationButtonBan_Desc
		{
			get
			{
				return Get ("ChatModerationButtonBan_Desc");
			}
		}
		
		public static string ChatModerationButtonWarning_Desc
		{
			get
			{
				return Get ("ChatModerationButtonWarning_Desc");
			}
		}
		
		public static string ChatModerationButton_Ban
		{
			get
			{
				return Get ("ChatModerationButton_Ban");
			}
		}
		
		public static string ChatModerationButton_LegalActions
		{
			get
			{
				return Get ("ChatModerationButton_LegalActions");
			}
		}
		
		public static string ChatModerationButton_Report
		{
			get
			{
				return Get ("ChatModerationButton_Report");
			}
		}
		
		/// <summary>
		/// ChatModerationButton_Warning is the label key that pairs by name with
		/// ChatModerationButtonWarning_Desc above. Reading one never returns the other, so a button
		/// and its description take two separate Get calls.
		/// </summary>
		public static string ChatModerationButton_Warning
		{
			get
			{
				return Get ("ChatModerationButton_Warning");
			}
		}
	}
}

#pragma warning restore 1591
