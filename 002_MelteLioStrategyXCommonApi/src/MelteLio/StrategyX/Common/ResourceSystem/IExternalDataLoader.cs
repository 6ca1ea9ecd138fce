/*
 * Abstracts the source of static game-definition data, covering buildings, research, units,
 * heroes, monsters, quests, items, crafting, shop, VIP, alliances, satellites, biomes and more.
 * Every method takes no arguments and returns a List of a single record type, so any filtering,
 * keying or lookup by id happens in the caller after loading. Most lists hold descriptor records.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.ResearchSystem;

namespace MelteLio.StrategyX.Common.ResourceSystem
{
	public interface IExternalDataLoader
	{
		List<DailyBonusDescriptor> LoadDailyBonusDescriptors();
		/// <summary>
		/// Despite the method name, the elements are BuildingDescriptor records, so building level
		/// data is read from here.
		/// </summary>
		List<BuildingDescriptor> LoadLevelRequirements();
		List<ResearchDescriptor> LoadResearchRequirements();
		List<CombatUnitDescriptor> LoadCombatUnitRequirements();
		List<HeroLevelDescriptor> LoadHeroDescriptor();
		List<MonsterDescriptor> LoadMonsterDescriptors();
		List<QuestDescriptor> LoadQuestsDescriptors();
		List<GemDescriptor> LoadGemsDescriptors();
		List<HeroTalentDescriptor> LoadHeroTalentsDescriptors();
		List<MaterialDescriptor> LoadMaterialDescriptors();
		List<YieldPlaceDescriptor> LoadYieldPlaceDescriptors();
		List<CraftRecipeDescriptor> LoadCraftRecipeDescriptors();
		List<EquipmentDescriptor> LoadEquipmentDescriptors();
		List<SetDescriptor> LoadEquipmentSetsDescriptors();
		List<VipLevelDescriptor> LoadVipLevelsDescriptors();
		List<UnitKindModificatorsDescriptor> LoadUnitKindModificatorDescriptors();
		List<ShopItemDescriptor> LoadShopItemsDescriptors();
		List<BoosterDescriptor> LoadBoostItemsDescriptors();
		List<LootContainerDescriptor> LoadLootContainers();
		List<AllianceRolePermissions> LoadAllianceRoles();
		/// <summary>
		/// Returns bare BoostKind values rather than descriptor records.
		/// </summary>
		List<BoostKind> LoadHeroReliableBoosts();
		List<GeneralConstDescriptor> LoadGameConsts();
		/// <summary>
		/// HelpEntry is qualified with its Api namespace here, unlike the other element types,
		/// which are used unqualified.
		/// </summary>
		List<Api.HelpEntry> LoadHelpEnties();
		List<AllianceHallKindDescriptor> LoadAHDescriptors();
		List<PushNotificationCategoryData> LoadPushCategories();
		List<RuinsChars> LoadRuinChars();
		List<SatelliteEventDescriptor> LoadSatelliteEventDescriptors();
		List<TierPriceData> LoadStorePrices();
		/// <summary>
		/// Predefined boosts come back as SimpleBoostValue entries, not as BoosterDescriptor
		/// records like LoadBoostItemsDescriptors.
		/// </summary>
		List<SimpleBoostValue> LoadPredefinedBoosts();
		List<HealingBonusData> LoadHealingBonuses();
		List<BiomeDescriptor> LoadBiomeDescriptors();
		List<ChestSpinChars> LoadChestSpinChars();
		List<SatelliteDescriptor> LoadSatelliteDescriptors();
		List<AllianceActionPoint> LoadAllianceActionPoints();
	}
}
