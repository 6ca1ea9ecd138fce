/*
 * Holds fixed game-design values in one static class: scalar limits and base rates, default values
 * for some boost kinds, gem slot counts per rarity, the set of card item kinds, per-boost report
 * flags, per-unit cost-reduction boosts and store product identifiers per price tier. BoostsMap is
 * built by passing rows of 0/1 columns through the private helper b, which packs them into
 * BoostUsageMap bits. ProductsByPrice builds its identifiers from BankItemsprefix, so that field
 * must be initialized first. Static fields are set once by the type initializer in textual order.
 * The readonly modifier on the collections fixes only the reference, so any caller can still add
 * or remove entries and every other reader will see the change.
 */
using MelteLio.StrategyX.Common.Api;
using System;
using System.Collections.Generic;

namespace MelteLio.StrategyX.Common.GD
{
    /// <summary>
    /// Consts are copied into referencing assemblies at compile time, so reading them does not run
    /// this class's type initializer, and changing one needs a rebuild of its callers. Static
    /// readonly fields are read from this assembly at run time.
    /// </summary>
    public static class GDConsts
    {
        /// <summary>
        /// Read by the ProductsByPrice initializer below. Static field initializers run in textual
        /// order, so this must stay declared above it. If it were moved below, it would still be
        /// null there, and the concatenation would treat it as empty, yielding keys such as
        /// ".product1".
        /// </summary>
        public static readonly string BankItemsprefix = "example.ageofphoenix";
        /// <summary>
        /// Static readonly, unlike the const login prefixes further down, so its value is read from
        /// this assembly when it is used rather than compiled into callers.
        /// </summary>
        public static readonly string AppleBundleId = "example.AgeOfPhoenix";

        // since server allows to perform world generation schedule using gm (cheat) call, it's limited for the case not to fail.
        // so there's some number.        
        public static System.TimeSpan MonsterHideoutExpirationSpan = TimeSpan.FromDays(7);

        /// <summary>
        /// Plain int constants. Any consumer compiled against an older value keeps that value until
        /// it is rebuilt.
        /// </summary>
        public const int NpcSpawnRadius = 20;
        public const int CampaignDepositSpawnGap = 2;

        /// <summary>
        /// Together with GoldWeight this fixes a 1:100 ratio: 5 gold coins weigh as much as 500
        /// food. Both are ulong, so neither weight can be negative.
        /// </summary>
        public static readonly ulong FoodWeight = 1;//this is weight of Food
        /// <summary>
        /// Only the ratio to FoodWeight can be read from this file. Changing either weight shifts
        /// the ratio.
        /// </summary>
        public static readonly ulong GoldWeight = 100;//this is weight of Gold Coin

        /// <summary>
        /// Declared double, so arithmetic that combines it with an integer operand is carried out
        /// in floating point.
        /// </summary>
        public static readonly double GatheringSpeedToSecondsModifier = 100;

        /// <summary>
        /// Default values keyed by BoostKind; only some kinds have an entry. Indexing a missing
        /// kind throws KeyNotFoundException, while TryGetValue returns false. Every key here also
        /// appears in BoostsMap. A duplicate key in this initializer throws during type
        /// initialization, which makes every static member of the class unusable.
        /// </summary>
        public static readonly Dictionary<BoostKind, ulong> PredefinedBoosts = new Dictionary<BoostKind, ulong>{
			{BoostKind.MarchesNumberValue, 0},
			{BoostKind.HeroCriticalHitChancePercent, 0},
			{BoostKind.HeroEnergyMaxValue, 1000},
			{BoostKind.MonsterAttackLevelValue, 0},
			{BoostKind.IronProductionByBuildingsPerHourValue, 0},
			{BoostKind.StoneProductionByBuildingsPerHourValue, 0},
			{BoostKind.WoodProductionByBuildingsPerHourValue, 0},
			{BoostKind.FoodProductionByBuildingsPerHourValue, 0},
			{BoostKind.SilverProductionByBuildingsPerHourValue, 0},
			{BoostKind.ArmyUpkeepValue, 0},
			{BoostKind.TrainCapacityValue, 0},
			{BoostKind.BeastsTrainCapacityValue, 0},
			{BoostKind.BeastsMaxSizeInMarchValue, 0},
			{BoostKind.BeastsMaxAliveNumberValue, 0},
			{BoostKind.MarchCapacityValue, 0},
			{BoostKind.HospitalCapacityValue, 0},
			{BoostKind.ResourceHelpCapacityValue, 0},
			{BoostKind.ClanHelpSlotsValue, 0},
			{BoostKind.TroopCapacityValue, 0},
			{BoostKind.WallDefencePercent, 0},
			{BoostKind.HeroSustainedAttacksNumberValue, 1}, // HACK: must always be greater than 0 because we are decrementing the number of uses
			{BoostKind.HeroSpeedPercent, 0},
			{BoostKind.ArmyUpkeepReductionPercent, 0},
			{BoostKind.FreeTimerValue, 300},
			{BoostKind.ExtraQuestsValue, 0},
			{BoostKind.ClanExtraQuestsValue, 0},
			{BoostKind.VipExtraQuestsValue, 0},
			{BoostKind.AutoCompleteQuestsFlag, 0},
			{BoostKind.AutoCompleteClanQuestsFlag, 0},//apple only
			{BoostKind.AutoCompleteVipQuestsFlag, 0},//apple only
			{BoostKind.VipIconFlag, 0},//apple only
			{BoostKind.TroopsInJointAttackValue, 0},
			{BoostKind.ItemTierUnlock, 0},
			{BoostKind.SetTierUnlock, 0},
			{BoostKind.LandmarkMaxAmount, 10},

        };

        /// <summary>
        /// Slot counts rise with rarity: 1, 1, 2, 2, 3, 4. A rarity that is not listed has no
        /// entry, so use TryGetValue for lookups that may miss.
        /// </summary>
        public static readonly Dictionary<ItemRarityKind, int> EquipmentRarityToGemSlotsMap = new Dictionary<ItemRarityKind, int>{
			{ItemRarityKind.Simple, 1},
			{ItemRarityKind.Usual, 1},
			{ItemRarityKind.Unusual, 2},
			{ItemRarityKind.Rare, 2},
			{ItemRarityKind.Epic, 3},
			{ItemRarityKind.Legendary, 4}//special case, legendary can't be appliable, but still thought for possibility
		};


        /// <summary>
        /// Membership test only. Unlike the dictionary initializers, a duplicate kind here would be
        /// silently ignored rather than throwing.
        /// </summary>
        public static readonly HashSet<ItemKind> AppliableCards = new HashSet<ItemKind> {
			ItemKind.ExtendedResourcesBonusCard,
			ItemKind.IncreasedSpyCapacityCard,
			ItemKind.IncreasedTrainingCostForArmyAndEngineeringCard,//everything except spies;dep
			ItemKind.WallDefenseBonus,
			ItemKind.MarchesHelpCard,
			ItemKind.RecruitHelpCard,
			ItemKind.ResearchesHelpCard,
			ItemKind.HospitalGoddessHelpCard,
			ItemKind.BuildingsHelpCard,
			ItemKind.CraftingHelpCard,
			ItemKind.ArmyUpkeepReduceCard,
			ItemKind.HeroSpeedCard,
			ItemKind.TroopSpeedCard,
			ItemKind.FreeTimerCard,
			ItemKind.ExtraTroopsInMarchCard,
			ItemKind.ExtraQuestsCard,
            ItemKind.AutoCompleteQuestsCard,
			ItemKind.ExtendedResourcesProtectionCard,
			ItemKind.AllianceHelpCard,//dep as we change it to more generic CardCraft variant
			ItemKind.IncreasedWatchTowerRangeCard,

        };

        /// <summary>
        /// Each member is a single bit, so values combine with | and are tested with &amp; or
        /// HasFlag. For example, IncludedInFieldBattleReport | IncludedInSiegeBattleReport is 0x6.
        /// </summary>
        [Flags]
        public enum BoostUsageMap
        {
            /// <summary>
            /// Result of b with all five arguments 0: the boost is tied to no hero and appears in
            /// no report.
            /// </summary>
            None = 0,
            // hero allways valid,no report
            ReliableOnHeroPresence = 0x1,
            /// <summary>
            /// Bit 1, matching the shift of 1 that b applies to its second argument.
            /// </summary>
            IncludedInFieldBattleReport = 0x2,
            /// <summary>
            /// Bit 2, matching the shift of 2 that b applies to its third argument.
            /// </summary>
            IncludedInSiegeBattleReport = 0x4,
            /// <summary>
            /// Bit 3, matching the shift of 3 that b applies to its fourth argument.
            /// </summary>
            IncludedInMonsterReport = 0x8,
            /// <summary>
            /// Highest bit, matching b's shift of 4. Adding a member needs a new parameter and
            /// shift in b, plus a new column in BoostsMap.
            /// </summary>
            IncludedInEspionageReport = 0x10
        }

        /// <summary>
        /// Packs five switches, given in the column order of the BoostsMap header comment, into one
        /// flags value. Each argument must be 0 or 1. The bits are joined by addition, not OR, so
        /// b(2,0,0,0,0) yields 2, which is IncludedInFieldBattleReport.
        /// </summary>
        private static BoostUsageMap b(int reliableOnHeroPresence, int includedInFieldBattleReport, int includedInSiegeBattleReport, int includedInMonsterReport, int includedInEspionageReport)
        {
            // Worked example: b(1,1,1,0,1) = 1 + 2 + 4 + 0 + 16 = 23, which is hero, field, siege
            // and espionage. Another: b(0,0,0,1,0) = 8, which is monster only. The cast does no
            // range check.
            return ((BoostUsageMap)(reliableOnHeroPresence + (includedInFieldBattleReport << 1) + (includedInSiegeBattleReport << 2) + (includedInMonsterReport << 3) + (includedInEspionageReport << 4)));
        }

        /// <summary>
        /// Reporting and hero flags per boost kind; an all-zero row stores None. A kind absent from
        /// this map throws KeyNotFoundException when indexed. The private helper b is called while
        /// this initializer runs, which works because methods need no static initialization of
        /// their own.
        /// </summary>
        public static readonly Dictionary<BoostKind, BoostUsageMap> BoostsMap = new Dictionary<BoostKind, BoostUsageMap> {
            // boost                       hero,  fight,   siege,  monster,    espionage
            { BoostKind.BuildingSpeedPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.SpySpeedPercent,           b(0,    0,      0,      0,        1)},
            { BoostKind.SpiesAttackPercent,        b(0,    0,      0,      0,        1)},
            { BoostKind.SpiesDefencePercent,       b(0,    0,      0,      0,        1)},
            { BoostKind.TrainSpeedPercent,         b(0,    0,      0,      0,        1)},
            { BoostKind.InfantryDefencePercent,    b(1,    1,      1,      0,        1)},
            { BoostKind.InfantryAttackPercent,     b(1,    1,      1,      0,        1)},
            { BoostKind.ArchersDefencePercent,     b(1,    1,      1,      0,        1)},
            { BoostKind.ArchersAttackPercent,      b(1,    1,      1,      0,        1)},
            { BoostKind.BeastsDefencePercent,      b(1,    1,      1,      0,        1)},
            { BoostKind.BeastsAttackPercent,       b(1,    1,      1,      0,        1)},
            { BoostKind.SiegeDefencePercent,       b(1,    1,      1,      0,        1)},
            { BoostKind.SiegeAttackPercent,        b(1,    1,      1,      0,        1)},
            { BoostKind.CavalryDefencePercent,     b(1,    1,      1,      0,        1)},
            { BoostKind.CavalryAttackPercent,      b(1,    1,      1,      0,        1)},
            { BoostKind.InfantryT1CostPercent,     b(0,    0,      0,      0,        0)},
            { BoostKind.ArchersT1CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.CavalryT1CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsT1CostPercent,       b(0,    0,      0,      0,        0)},
            { BoostKind.SiegeT1CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.SpiesT1CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.InfantryT2CostPercent,     b(0,    0,      0,      0,        0)},
            { BoostKind.ArchersT2CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.CavalryT2CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsT2CostPercent,       b(0,    0,      0,      0,        0)},
            { BoostKind.SiegeT2CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.SpiesT2CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.InfantryT3CostPercent,     b(0,    0,      0,      0,        0)},
            { BoostKind.ArchersT3CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.CavalryT3CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsT3CostPercent,       b(0,    0,      0,      0,        0)},
            { BoostKind.SiegeT3CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.SpiesT3CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.InfantryT4CostPercent,     b(0,    0,      0,      0,        0)},
            { BoostKind.ArchersT4CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.CavalryT4CostPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsT4CostPercent,       b(0,    0,      0,      0,        0)},
            { BoostKind.SiegeT4CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.SpiesT4CostPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.MarchesNumberValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.MarchSpeedPercent,         b(1,    0,      0,      0,        0)},
            { BoostKind.OverallSpeedPercent,       b(1,    0,      0,      0,        0)},
            { BoostKind.MarchCapacityPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.UnitsCapacityPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.MiningSpeedPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.GoldMiningSpeedPercent,    b(0,    0,      0,      0,        0)},
            { BoostKind.MonsterAttackLevelValue,   b(0,    0,      0,      1,        0)},
            { BoostKind.MonstersDefenceDebufPercent, b(1,  0,      0,      1,        0)},
            { BoostKind.HeroEnergyRegenerationPercent, b(1,0,      0,      0,        0)},
            { BoostKind.HeroSpeedPercent,          b(1,    0,      0,      0,        0)},
            { BoostKind.HeroCriticalHitChancePercent, b(1, 0,      0,      1,        0)},
            { BoostKind.HeroEnergyCostPercent,     b(0,    0,      0,      0,        0)},
            { BoostKind.HeroSustainedAttacksNumberValue, b(0,0,    0,      0,        0)},
            { BoostKind.HeroHealthRegenerationPercent, b(1,0,      0,      0,        0)},
            { BoostKind.HeroAttackPercent,         b(1,    0,      0,      1,        0)},
            { BoostKind.HeroEnergyMaxValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.UnitsHealingSpeedPercent,  b(0,    0,      0,      0,        0)},
            { BoostKind.UnitsAttackPercent,        b(1,    1,      1,      0,        1)},
            { BoostKind.UnitsHealthPercent,        b(1,    1,      1,      0,        1)},
            { BoostKind.UnitsDefencePercent,       b(1,    1,      1,      0,        1)},
            { BoostKind.UnitsTrainQueueSizePercent,b(0,    0,      0,      0,        0)},
            { BoostKind.ResearchSpeedPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.IronProductionSpeedPercent,b(0,    0,      0,      0,        0)},
            { BoostKind.StoneProductionSpeedPercent,b(0,   0,      0,      0,        0)},
            { BoostKind.WoodProductionSpeedPercent,b(0,    0,      0,      0,        0)},
            { BoostKind.FoodProductionSpeedPercent,b(0,    0,      0,      0,        0)},
            { BoostKind.SilverProductionSpeedPercent, b(0, 0,      0,      0,        0)},
            { BoostKind.ResourceProductionSpeedPercent,b(0,0,      0,      0,        0)},
            { BoostKind.IronProductionByBuildingsPerHourValue, b(0,0,0,0,0)},
            { BoostKind.StoneProductionByBuildingsPerHourValue,b(0,0,0,0,0)},
            { BoostKind.WoodProductionByBuildingsPerHourValue, b(0,0,0,0,0)},
            { BoostKind.FoodProductionByBuildingsPerHourValue, b(0,0,0,0,0)},
            { BoostKind.SilverProductionByBuildingsPerHourValue, b(0,0,0,0,0)},
            { BoostKind.ArmyUpkeepValue,           b(0,    0,      0,      0,        0)},
            { BoostKind.ArmyUpkeepReductionPercent,b(0,    0,      0,      0,        0)},
            { BoostKind.TrainCapacityValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsTrainCapacityValue,  b(0,    0,      0,      0,        0)},
            { BoostKind.CraftingSpeedPercent,      b(0,    0,      0,      0,        0)},
            { BoostKind.MarchCapacityValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.FuseSpeedPercent,          b(0,    0,      0,      0,        0)},
            { BoostKind.XPBonusPercent,            b(0,    0,      0,      1,        0)},
            { BoostKind.HospitalCapacityValue,     b(0,    0,      0,      0,        0)},
            { BoostKind.ResourceHelpCapacityValue, b(0,    0,      0,      0,        0)},
            { BoostKind.HealTimePercent,           b(0,    0,      0,      0,        0)},
            { BoostKind.RessurectionCostPercent,   b(0,    0,      0,      0,        0)},
            { BoostKind.ResourcesProtectionValue,  b(0,    0,      0,      0,        0)},
            { BoostKind.ClanHelpSlotsValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.TroopCapacityValue,        b(0,    0,      0,      0,        0)},
            { BoostKind.WallDefencePercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.GemMaxFuseRarityValue,     b(0,    0,      0,      0,        0)},
            { BoostKind.FreeTimerValue,            b(0,    0,      0,      0,        0)},
            { BoostKind.ExtraQuestsValue,          b(0,    0,      0,      0,        0)},
            { BoostKind.AutoCompleteQuestsFlag,    b(0,    0,      0,      0,        0)},
            { BoostKind.AutoCompleteClanQuestsFlag,b(0,    0,      0,      0,        0)}, // apple only
            { BoostKind.VipExtraQuestsValue,       b(0,    0,      0,      0,        0)}, // apple only
            { BoostKind.AutoCompleteVipQuestsFlag, b(0,    0,      0,      0,        0)}, // apple only
            { BoostKind.VipIconFlag,               b(0,    0,      0,      0,        0)}, // apple only
            { BoostKind.AttackImmuneFlag,          b(0,    0,      0,      0,        0)},
            { BoostKind.HeroCopyFlag,              b(0,    0,      0,      0,        0)},
            { BoostKind.TroopsInJointAttackValue,  b(0,    0,      0,      0,        0)},
            { BoostKind.SilverProtectionValue,     b(0,    0,      0,      0,        0)},
            { BoostKind.ClanExtraQuestsValue,      b(0,    0,      0,      0,        0)}, // apple only
            { BoostKind.ConvoySpeedPercent,        b(0,    0,      0,      0,        0)},
            { BoostKind.TaxPercent,                b(0,    0,      0,      0,        0)},
            { BoostKind.WatchTowerRangeValue,      b(0,    0,      0,      0,        0)},          
            { BoostKind.BeastsMaxSizeInMarchValue, b(0,    0,      0,      0,        0)},
            { BoostKind.BeastsMaxAliveNumberValue, b(0,    0,      0,      0,        0)},
            { BoostKind.ItemTierUnlock,            b(0,    0,      0,      0,        0)},
            { BoostKind.SetTierUnlock,             b(0,    0,      0,      0,        0)},
            { BoostKind.LandmarkMaxAmount,         b(0,    0,      0,      0,        0)}
        };

        // boost to reduce troop production cost multiplication
        public static readonly Dictionary<string, BoostKind> UnitToCostReduceMap = new Dictionary<string, BoostKind> {
            { "Beasts1", BoostKind.BeastsT1CostPercent},
            { "Infantry1", BoostKind.InfantryT1CostPercent},
            { "Cavalry1", BoostKind.CavalryT1CostPercent},
            { "Archers1", BoostKind.ArchersT1CostPercent},
            { "Siege1", BoostKind.SiegeT1CostPercent},
            { "Spies1", BoostKind.SpiesT1CostPercent},
            { "Beasts2", BoostKind.BeastsT2CostPercent},
            { "Infantry2", BoostKind.InfantryT2CostPercent},
            { "Cavalry2", BoostKind.CavalryT2CostPercent},
            { "Archers2", BoostKind.ArchersT2CostPercent},
            { "Siege2", BoostKind.SiegeT2CostPercent},
            { "Spies2", BoostKind.SpiesT2CostPercent},
            { "Beasts3", BoostKind.BeastsT3CostPercent},
            { "Infantry3", BoostKind.InfantryT3CostPercent},
            { "Cavalry3", BoostKind.CavalryT3CostPercent},
            { "Archers3", BoostKind.ArchersT3CostPercent},
            { "Siege3", BoostKind.SiegeT3CostPercent},
            { "Spies3", BoostKind.SpiesT3CostPercent},
            { "Beasts4", BoostKind.BeastsT4CostPercent},
            { "Infantry4", BoostKind.InfantryT4CostPercent},
            { "Cavalry4", BoostKind.CavalryT4CostPercent},
            { "Archers4", BoostKind.ArchersT4CostPercent},
            { "Siege4", BoostKind.SiegeT4CostPercent},
            { "Spies4", BoostKind.SpiesT4CostPercent},
        };

        /// <summary>
        /// Unsigned, so a negative id cannot be stored in a variable of this type.
        /// </summary>
        public const uint MaxAvatarId = 9;

        public const uint MaxHeroAvatarId = 11;

        /// <summary>
        /// Separate from the HeroEnergyMaxValue entry in PredefinedBoosts, which holds 1000. The
        /// two share a name but are independent values, and editing one does not change the other.
        /// </summary>
        public const uint HeroEnergyMaxValue = 50000;
        /// <summary>
        /// UnitToCostReduceMap above has keys only for tiers 1 to 4. It is written out by hand, not
        /// derived from this value.
        /// </summary>
        public const int MaxTier = 6;
        
        public const int TopScoreItems = 1000;

        public const long AllianceCreationGoldPrice = 1000;

        /// <summary>
        /// Together with KingdomMapHeight this gives a 512 × 1024 map, or 524,288 cells. The height
        /// is twice the width, so swapping the two changes the map's shape.
        /// </summary>
        public const int KingdomMapWidth = 512;

        public const int KingdomMapHeight = 1024;

        public const uint FacebookLoginRewardInGold = 1000;

        /// <summary>
        /// Same number as the FreeTimerValue default in PredefinedBoosts, but written as a separate
        /// literal. Keeping them equal means editing both.
        /// </summary>
        public const int InitialFreeTimerValue = 300;

        /// <summary>
        /// Compare with InactiveCityLevel, which is lower (3 against 6).
        /// </summary>
        public const int NewbieCityLevel = 6;

        public const int InactiveCityLevel = 3;

        public const int InactiveCityDays = 10;

        public const long TutorialResourceYieldCount = 100;

        /// <summary>
        /// With MaxAmountOfUnlockedSlots at 50, up to 48 slots can be added beyond the initial 2.
        /// </summary>
        public const int InitialAmountOfUnlockedSlots = 2;
        public const int MaxAmountOfUnlockedSlots = 50;

        /// <summary>
        /// Static readonly rather than const, as is AllianceChatSize, so callers read the current
        /// value at run time.
        /// </summary>
        public static readonly int KingdomChatSize = 30;

        public static readonly int AllianceChatSize = 30;

        /// <summary>
        /// Stored as a fraction (0.01, one percent), not as a whole-number percent like
        /// HealCostPercents.
        /// </summary>
        public const double AllianceHelpSpeedUpPercent = 0.01;

        /// <summary>
        /// Double, while the hero bases that follow are long integers.
        /// </summary>
        public const double HeroEnergyRegenerationPerMinuteBase = 3;
        public const long HeroEnergyCostBase = 300;
        public const long HeroAttackBase = 500;
        /// <summary>
        /// A fraction: 0.15 means fifteen percent.
        /// </summary>
        public const double HeroSustainedAttackPercent = 0.15;
        /// <summary>
        /// Equal to TimeSpan.TicksPerHour, so TimeSpan.FromTicks on this value gives exactly one
        /// hour.
        /// </summary>
        public const long HeroSustainedAttackDurationTicks = 36000000000; // 1H = 36000000000 ticks (60*60*1000*10000)(60 min, 60 sec, 1000 millisec, 10000 ticks)
        /// <summary>
        /// Long, so multiplying a long damage value by it stays in integer arithmetic.
        /// </summary>
        public const long HeroCriticalDamageMultiplier = 3;
        public const long HeroMovingSpeedBase = 100;

        /// <summary>
        /// Half of HeroMovingSpeedBase (50 against 100).
        /// </summary>
        public const long TradeConvoySpeedBase = 50;

        public const int MinimalTargetCityLevelRequirementToInitiateJointAttack = 15;
        /// <summary>
        /// A fraction of the troops: 0.25 is a quarter.
        /// </summary>
        public const double MinimalRelativePartOfTroopsRequiredToStartJointAttack = 0.25;

        public const int MaxBattleRounds = 20;
        /// <summary>
        /// A fraction: 0.2 is one fifth of the troops.
        /// </summary>
        public const double PercentOfTroopsThatShouldSurviveInBattle = 0.2;

        //there are two value - HealCostPercents and ResurrectCostPercents
        //HealCostPercents aim is to set value in percents to transfrom from injured troops to dead troops count
        //ResurrectCostPercents aim to set value in percent to reduce healing price
        public const ulong HealCostPercents = 60;
        /// <summary>
        /// Whole-number percents out of 100, unlike the fractional values elsewhere in this class.
        /// In integer arithmetic, 7 * 60 / 100 truncates to 4.
        /// </summary>
        public const ulong ResurrectCostPercents = 60;
        /// <summary>
        /// Same whole-number percent scale as the two values above.
        /// </summary>
        public const ulong HealTimePercents = 60;


        public const double TroopKillXpMultiplier = 1.25; // Amount of Xp to reward to hero for killing an enemy's troop

        public const int AllianceSize = 50;

        /// <summary>
        /// Both timeouts are in seconds; TimeSpan.FromSeconds turns them into durations.
        /// </summary>
        public const int AllianceOperationTimeoutInSeconds = 30;
        public const int MapOperationTimeoutInSeconds = 10;

        /// <summary>
        /// Plain int counts for the user, alliance and VIP groups; the alliance and VIP counts are
        /// both 3.
        /// </summary>
        public const int UserQuestValue = 5;
        public const int AllianceQuestValue = 3;
        public const int VipQuestValue = 3;

        public const int AllianceReportPoolSize = 100;

        /// <summary>
        /// Same number as the LandmarkMaxAmount default in PredefinedBoosts, but written as a
        /// separate literal.
        /// </summary>
        public const ulong AmountOfUnlockedLandmarksPerCard = 10;

        public const int WallMessagePoolSize = 20;

        public const int WatchTowerPageSize = 50;

        /// <summary>
        /// None of these prefixes starts with another; for example, "mrgwebgl_" does not start with
        /// "mrg_". A string can therefore begin with at most one of them.
        /// </summary>
        public const string FBPrefix = "fb";
        public const string GPSPrefix = "gp";
        public const string GCPrefix = "gc";
        public const string MRGPrefix = "mrg_";
        public const string OKPrefix = "ok_";
        public const string MRGWebGLPrefix = "mrgwebgl_";
        public const string VKWebGLPrefix = "vkwebgl_";

        /// <summary>
        /// The product numbers follow the order of the tiers, not their price numbers: Price5 maps
        /// to the prefix plus ".product4", and Price99 to the prefix plus ".product11". There are
        /// 11 entries, and a tier not listed has no key.
        /// </summary>
        public static readonly Dictionary<PriceTier, string> ProductsByPrice = new Dictionary<PriceTier, string> {
			{PriceTier.Price1, GDConsts.BankItemsprefix + ".product1"},
			{PriceTier.Price2, GDConsts.BankItemsprefix + ".product2"},
			{PriceTier.Price3, GDConsts.BankItemsprefix + ".product3"},
			{PriceTier.Price5, GDConsts.BankItemsprefix + ".product4"},
			{PriceTier.Price10, GDConsts.BankItemsprefix+ ".product5"},
			{PriceTier.Price15, GDConsts.BankItemsprefix + ".product6"},
			{PriceTier.Price20, GDConsts.BankItemsprefix + ".product7"},
			{PriceTier.Price30, GDConsts.BankItemsprefix + ".product8"},
			{PriceTier.Price45, GDConsts.BankItemsprefix + ".product9"},
			{PriceTier.Price59, GDConsts.BankItemsprefix + ".product10"},
			{PriceTier.Price99, GDConsts.BankItemsprefix + ".product11"}
		};
    }
}
