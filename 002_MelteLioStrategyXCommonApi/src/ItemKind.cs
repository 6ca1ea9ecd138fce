namespace MelteLio.StrategyX.Common.Api
{
	/// <summary>
	/// Backed by a byte, so values must stay within 0 to 255. This enum has no ProtoEnum or XmlEnum
	/// attributes, so its serialized form is the plain number and renumbering breaks compatibility.
	/// </summary>
	public enum ItemKind : byte
	{
		/// <summary>
		/// Zero is the default of the byte, so an uninitialised or unset kind reads as Unknown.
		/// </summary>
		Unknown = 0,
		Food = 1,
		Stone = 2,
		Iron = 3,
		Wood = 4,
		Silver = 5,
		Gold = 6,
		Drafts = 7,
		/// <summary>
		/// Card kinds run from 8 to 40; the six resource cards follow the same order as resources 1
		/// to 6.
		/// </summary>
		CardFood = 8,
		CardStone = 9,
		CardIron = 10,
		CardWood = 11,
		CardSilver = 12,
		CardGold = 13,
		CardVipPoints = 14,
		CardVipTime = 15,
		CardHeroEnergy = 16,
		CardXP = 17,
		CardTeleport = 18,
		CardRandomTeleport = 19,
		CardRevertTeleport = 20,
		CardMoveToDifferentKingdom = 21,
		CardChangeHeroName = 22,
		CardChangePlayerName = 23,
		CardChangePlayerAvatar = 24,
		CardChangeCityName = 25,
		CardChangeAllianceName = 26,
		CardChangeAllianceBanner = 27,
		CardMarchSpeed = 28,
		CardChangeHero = 29,
		CardDeleteBuilding = 30,
		CardHeroPointsReset = 31,
		CardRefreshDailyQuest = 32,
		CardRefreshClanQuest = 33,
		CardRefreshVipQuest = 34,
		CardAddInventorySlot = 35,
		CardGroupAttackSlot = 36,
		CardTimeBoost = 37,
		CardMarchBoost = 38,
		CardRecallMarch = 39,
		CardIncreaseLandmarksLimit = 40,
		/// <summary>
		/// Non-card item categories and unit kinds follow on from 41.
		/// </summary>
		Equipment = 41,
		Material = 42,
		Gem = 43,
		Booster = 44,
		VipPoints = 45,
		Knife = 46,
		Loot = 47,
		Tech = 48,
		Talent = 49,
		Beasts = 50,
		Infantry = 51,
		Cavalry = 52,
		Archers = 53,
		Siege = 54,
		Spies = 55,
		XP = 56,
		Energy = 57,
		Influence = 58,
		HeroSkillPoints = 59,
		HeroSkillPointsInvaders = 60,
		LoyaltyPoints = 61,
		PrestigePoints = 62,
		/// <summary>
		/// The appliable cards (GDConsts.AppliableCards) follow on from 63.
		/// </summary>
		ExtendedResourcesBonusCard = 63,
		IncreasedSpyCapacityCard = 64,
		IncreasedTrainingCostForArmyAndEngineeringCard = 65,
		WallDefenseBonus = 66,
		MarchesHelpCard = 67,
		RecruitHelpCard = 68,
		ResearchesHelpCard = 69,
		HospitalGoddessHelpCard = 70,
		BuildingsHelpCard = 71,
		CraftingHelpCard = 72,
		ArmyUpkeepReduceCard = 73,
		HeroSpeedCard = 74,
		TroopSpeedCard = 75,
		FreeTimerCard = 76,
		ExtraTroopsInMarchCard = 77,
		ExtraQuestsCard = 78,
		AutoCompleteQuestsCard = 79,
		ExtendedResourcesProtectionCard = 80,
		AllianceHelpCard = 81,
		IncreasedWatchTowerRangeCard = 82,
	}
}
