/*
 * Declares the lookups a client makes into the game data: descriptors and tables for monsters,
 * buildings, research, heroes, gems, equipment, the shop, alliances and world generation, keyed by
 * ids, enum kinds, levels or tiers. Every member returns a value, and none takes data to store.
 * Many lookups come in pairs: a kind-only call returns a general descriptor, and a call with a
 * level returns that level's descriptor. List getters beside them return a whole category at once.
 */
using System.Collections.Generic;

using MelteLio.StrategyX.Common.Api;
using MelteLio.StrategyX.Common.PushNotifications;

namespace MelteLio.StrategyX.Common.GD
{
    /// <summary>
    /// This interface was created to provide universal access between different clients to the game data (GD).
    /// Get can use it without a reference to protobuff-net.
    /// </summary>
    public interface IGameDataStorage
    {
        /// <summary>
        /// Monster levels and kind ids are int here, while hero and VIP levels below are uint, so
        /// mixing them needs explicit conversions.
        /// </summary>
        MonsterDescriptor GetMonsterDescriptor(int monsterKindId, int level);
        /// <summary>
        /// Both monster kind tables share the Dictionary&lt;int, string&gt; shape, and their int
        /// key type matches the monsterKindId parameter of the single-kind lookups.
        /// </summary>
        Dictionary<int, string> GetMonsterKinds();
        Dictionary<int, string> GetMonsterNpcKinds();
        string GetMonsterKindStr(int monsterKindId);
        bool IsNpcMonster(int monsterKindId);
        string GetResearchIdForMonsterUnlock(int monsterLevel);
        /// <summary>
        /// Overloaded with GetMaxLevel(string) for research, so the argument type alone decides
        /// which table is asked.
        /// </summary>
        int GetMaxLevel(BuildingType buildingType);
        BuildingSlotKind GetSlotKind(BuildingType buildingType);
        /// <summary>
        /// There are three overloads. A BuildingWithLevel, or a type with a level, yields a
        /// BuildingLevelDescriptor, and a bare type yields the BuildingDescriptor.
        /// </summary>
        BuildingLevelDescriptor GetDescriptorForBuilding(BuildingWithLevel buildingWithLevel);
        BuildingLevelDescriptor GetDescriptorForBuilding(BuildingType buildingType, int level);
        BuildingDescriptor GetDescriptorForBuilding(BuildingType buildingType);
        List<HeroTalentDescriptor> GetTalentDescriptorsByCategory(HeroTalentVisualGroup categoty);
        HeroTalentDescriptor GetDescriptorForTalent(string talentId);
        List<BuildingDescriptor> GetAllBuildingDescriptors();
        int GetMaxLevel(string researchId);
        /// <summary>
        /// Research splits the same way: the id alone returns a ResearchDescriptor, and the id with
        /// a level returns a ResearchLevelDescriptor.
        /// </summary>
        ResearchDescriptor GetDescriptorForResearch(string researchId);
        ResearchLevelDescriptor GetDescriptorForResearch(string researchId, int level);
        CombatUnitDescriptor GetDescriptorForCombatUnit(CombatUnitType combatUnitType);
        List<ResearchDescriptor> GetResearchesByCategory(ResearchVisualGroup category);
        List<ResearchDescriptor> GetAllResearches();
        List<DailyBonusDescriptor> GetAllDailyBonusDescriptors();
        DailyBonusDescriptor GetDailyBonusDescriptor(string id);
        int GetTotalNumberOfDailyBonuses();
        List<string> GetAllResearchesIds();
        List<CombatUnitType> GetAllCombatUtits();
        List<CombatUnitType> GetBarracksCombatUtits();
        List<CombatUnitType> GetMenagerieCombatUtits();
        QuestDescriptor GetQuestById(string quest);
        BoosterDescriptor GetBooster(string boosterId);
        LootContainerDescriptor GetLootContainer(string lootContainerId);
        bool HasLootContainer(string lootContainerId);
        /// <summary>
        /// Both hero lookups take the same uint level and return the same type, so only their names
        /// tell them apart.
        /// </summary>
        HeroLevelDescriptor GetHeroDescriptorByLevel(uint level);
        HeroLevelDescriptor TryGetHeroDescriptorByLevel(uint level);
        int GetHeroMaxLevel();
        string GetQuestIdByResearch(ResearchWithLevel research);
        List<KeyValuePair<string, ulong>> GetQuestRequirementsByBuildingWithLevel(BuildingWithLevel building);
        List<KeyValuePair<string, ulong>> GetQuestRequirementsByUnitId(string unitId);
        List<QuestDescriptor> GetAllQuests();
        /// <summary>
        /// The gem, equipment and set descriptor getters take a parameter named cropped…Id, while
        /// their level getters take a differently named id. Pass each the form its parameter names.
        /// </summary>
        GemDescriptor GetGemDescriptor(string croppedGemId);
        GemLevelDescriptor GetGemLevelDescriptor(string gemId);
        List<GemDescriptor> GetAllGems();
        EquipmentDescriptor GetEquipmentItemDescriptor(string croppedEquipmentId);
        EquipmentLevelDescriptor GetEquipmentLevelDescriptor(string equipmentId);
        List<EquipmentDescriptor> GetAllEquipments();
        SetDescriptor GetEquipmentSetDescriptor(string croppedSetId);
        SetLevelDescriptor GetEquipmentSetLevelDescriptor(string setLevelId);
        List<SetDescriptor> GetAllEquipmentSets();
        List<EquipmentDescriptor> GetEquipmentDescriptorsByCroppedSetId(string croppedSetId);
        bool IsSameEquipmentSlot(string croppedEquipmentIdFirst, string croppedEquipmentIdSecond);
        MaterialDescriptor GetMaterialDescriptor(string materialUid);
        List<MaterialDescriptor> GetAllMaterials();
        CraftRecipeDescriptor GetCraftRecipeDescriptor(string equipmentItemId);
        List<CraftRecipeDescriptor> GetAllCraftRecipes();
        VipLevelDescriptor GetVipDescriptorByLevel(uint vipLevel);
        uint GetMaxVipLevel();
        /// <summary>
        /// Influence comes back as a signed long, while both XP overloads return ulong. The XP
        /// overloads accept either a whole ArmyState or an ArmyDelta.
        /// </summary>
        long GetInfluenceByArmyState(ArmyState state);
        ulong GetXpFromKilledUnits(ArmyState state);
        ulong GetXpFromKilledUnits(ArmyDelta delta);
        /// <summary>
        /// This and GetUnitVulnerabilities both map a CombatUnitKind to the same descriptor type,
        /// so only the method name selects which table is read.
        /// </summary>
        UnitKindModificatorsDescriptor GetUnitKindModificator(CombatUnitKind kind);
        UnitKindModificatorsDescriptor GetUnitVulnerabilities(CombatUnitKind kind);
        List<ShopItemDescriptor> GetAllShopItems();
        ShopItemDescriptor GetShopItemById(string id);
        /// <summary>
        /// The Try form of GetShopItemById returns success as a bool and the descriptor through the
        /// out parameter, which C# requires to be assigned before return.
        /// </summary>
        bool TryGetShopItemById(string id, out ShopItemDescriptor shopItem);
        /// <summary>
        /// Argument order matters: the first kind is the attacker and the second the target, so
        /// swapping them queries the reverse pairing.
        /// </summary>
        long GetUnitVsUnitModificator(CombatUnitKind attacker, CombatUnitKind target);
        /// <summary>
        /// Returns the action types one role may perform. CheckIfRoleHasRightsToPerformAction takes
        /// a list of roles and a single action type and answers with a bool.
        /// </summary>
        List<AllianceManagementActionType> GetAllowedRolesForRole(AllianceMemberRole role);
        bool CheckIfRoleHasRightsToPerformAction(List<AllianceMemberRole> roles, AllianceManagementActionType type);
        bool CheckIfBoostReliesOnHeroPresence(BoostKind boostKind);
        GameConstsProvider GetGameConsts();
        AllianceHallKindDescriptor GetAllianceHallKind(AllianceHallId hallId);
        List<AllianceHallKindDescriptor> GetAllAHDescriptors();
        List<HelpEntry> GetHelpList();
        List<YieldPlaceDescriptor> GetYieldPlaceDescriptors(ItemKind itemKind);
        PushNotificationCategoryData GetPushNotificationCategory(PushNotificationKind kind);
        RuinsChars GetRuinCharsByLevel(int level);
        List<SatelliteEventDescriptor> GetAllSatelliteEventDescriptors();
        SatelliteEventDescriptor GetSatelliteEventDescriptor(int descriptorId);
        List<SatelliteEventDescriptor> GetSatelliteEventDescriptorsByType(SatelliteEventType eventType);
        TierPriceData GetPriceDataByTier(PriceTier priceTier);
        Dictionary<BoostKind, ulong> GetPredefinedBoosts();
        /// <summary>
        /// Each per-area count has a table form beside it. GetNumberOfInvaders returns a two-level
        /// int table, and the rss getters return one generator's Dictionary&lt;int, int&gt; or all
        /// generators keyed by KingdomCellGeneratorType.
        /// </summary>
        int GetNumberOfInvaderPerArea(int invaderKind, int tier);
        Dictionary<int, Dictionary<int, int>> GetNumberOfInvaders();
        int GetNumberOfRssPerTierArea(KingdomCellGeneratorType generatorType, int tier);
        Dictionary<int, int> GetNumberOfRssForGenerator(KingdomCellGeneratorType generatorType);
        Dictionary<KingdomCellGeneratorType, Dictionary<int, int>> GetNumberOfRssForGenerators();
        HealingBonusData GetHealingBonusByLevel(int playerLevel);
        int GetBiomeForMonster(int monsterKind);
        List<BiomeDescriptor> GetBiomeDescriptors();
        ChestSpinChars GetGachaSpinCharsForSpin(int spinNumber);
        SatelliteDescriptor GetSatelliteDescriptor(int level);
        /// <summary>
        /// This is the only property in the interface; every other lookup is a method.
        /// </summary>
        BiomesManager BiomesManager { get; }
        EarningLoyaltyPointsLimitationList GetEarningLoyaltyPointsLimitations();
        ulong GetLoyaltyPointsRewardForActionType(AllianceActionType allianceActrionType);
        ulong GetPrestigePointsRewardForActionType(AllianceActionType allianceActrionType);
        List<ItemPresentInTheAllianceShop> GetInitialAllianceShopItems();
        ulong GetPrestigePointsPriceForTheItem(ItemId itemId);
        ulong GetLoyaltyPointsPriceForTheItem(ItemId itemId);
    }
}
