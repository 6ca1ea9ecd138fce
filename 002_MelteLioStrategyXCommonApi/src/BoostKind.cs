/*
 * Gives every boost kind a fixed number, which protobuf writes to the wire, and a fixed name
 * string, which XML writes; both must stay unchanged once data exists. The numbers are set
 * explicitly and are neither contiguous nor in declaration order: they run from 1 to 276 with
 * unused stretches such as 110 to 200, and members like MarchSpeedPercent (7) appear after much
 * higher ones. Sorting, comparing with < or >, and Enum.GetValues all follow the numbers, not the
 * order written here. No member has the value 0, so an unset BoostKind field holds a value with no
 * name.
 */
namespace MelteLio.StrategyX.Common.Api
{
  ///<summary><para qualifier="description">
  ///Типы бустов</para></summary>
  [ProtoBuf.ProtoContractAttribute(Name = @"BoostKind")]
  [System.Xml.Serialization.XmlType(TypeName = "BoostKind")]
  public enum BoostKind
  {
    /// <summary>
    /// The lowest number used, followed by 2 to 5, which no member has. Since a C# cast from any
    /// int to BoostKind succeeds, code switching over these members still needs a path for numbers
    /// that none of them names.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"BuildingSpeedPercent", Value = 1)]
    [System.Xml.Serialization.XmlEnum(@"BuildingSpeedPercent")]
    BuildingSpeedPercent = 1,
    /// <summary>
    /// The spy members use 10, 12 and 13, leaving 11 free; here attack takes 12 and defence 13, the
    /// reverse of the defence-then-attack order the unit pairs follow from 15.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"SpySpeedPercent", Value = 10)]
    [System.Xml.Serialization.XmlEnum(@"SpySpeedPercent")]
    SpySpeedPercent = 10,
    [ProtoBuf.ProtoEnum(Name = @"SpiesAttackPercent", Value = 12)]
    [System.Xml.Serialization.XmlEnum(@"SpiesAttackPercent")]
    SpiesAttackPercent = 12,
    [ProtoBuf.ProtoEnum(Name = @"SpiesDefencePercent", Value = 13)]
    [System.Xml.Serialization.XmlEnum(@"SpiesDefencePercent")]
    SpiesDefencePercent = 13,
    /// <summary>
    /// TrainSpeedPercent (14) is a different member from TrainCapacityValue (77) and from
    /// TrainingSpeedTimerValue_CraftStart and TrainingUnit (272, 273); protobuf tells them apart
    /// only by number and XML only by the exact name.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"TrainSpeedPercent", Value = 14)]
    [System.Xml.Serialization.XmlEnum(@"TrainSpeedPercent")]
    TrainSpeedPercent = 14,
    /// <summary>
    /// From 15 to 24 each unit group takes two numbers, defence on the odd one and attack on the
    /// even one after it: Infantry 15/16, Archers 17/18, Beasts 19/20, Siege 21/22, Cavalry 23/24.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"InfantryDefencePercent", Value = 15)]
    [System.Xml.Serialization.XmlEnum(@"InfantryDefencePercent")]
    InfantryDefencePercent = 15,
    [ProtoBuf.ProtoEnum(Name = @"InfantryAttackPercent", Value = 16)]
    [System.Xml.Serialization.XmlEnum(@"InfantryAttackPercent")]
    InfantryAttackPercent = 16,
    [ProtoBuf.ProtoEnum(Name = @"ArchersDefencePercent", Value = 17)]
    [System.Xml.Serialization.XmlEnum(@"ArchersDefencePercent")]
    ArchersDefencePercent = 17,
    [ProtoBuf.ProtoEnum(Name = @"ArchersAttackPercent", Value = 18)]
    [System.Xml.Serialization.XmlEnum(@"ArchersAttackPercent")]
    ArchersAttackPercent = 18,
    /// <summary>
    /// Beasts come before Cavalry in this pair run but after Cavalry in the cost grid from 27, so a
    /// group has no common offset across the two runs and one cannot be computed from the other.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"BeastsDefencePercent", Value = 19)]
    [System.Xml.Serialization.XmlEnum(@"BeastsDefencePercent")]
    BeastsDefencePercent = 19,
    [ProtoBuf.ProtoEnum(Name = @"BeastsAttackPercent", Value = 20)]
    [System.Xml.Serialization.XmlEnum(@"BeastsAttackPercent")]
    BeastsAttackPercent = 20,
    [ProtoBuf.ProtoEnum(Name = @"SiegeDefencePercent", Value = 21)]
    [System.Xml.Serialization.XmlEnum(@"SiegeDefencePercent")]
    SiegeDefencePercent = 21,
    [ProtoBuf.ProtoEnum(Name = @"SiegeAttackPercent", Value = 22)]
    [System.Xml.Serialization.XmlEnum(@"SiegeAttackPercent")]
    SiegeAttackPercent = 22,
    [ProtoBuf.ProtoEnum(Name = @"CavalryDefencePercent", Value = 23)]
    [System.Xml.Serialization.XmlEnum(@"CavalryDefencePercent")]
    CavalryDefencePercent = 23,
    [ProtoBuf.ProtoEnum(Name = @"CavalryAttackPercent", Value = 24)]
    [System.Xml.Serialization.XmlEnum(@"CavalryAttackPercent")]
    CavalryAttackPercent = 24,
    /// <summary>
    /// Members 27 to 50 form a grid of four tiers by six groups in the order Infantry, Archers,
    /// Cavalry, Beasts, Siege, Spies: tier t and group index g (0 to 5) give 27 + 6 × (t − 1) + g.
    /// For CavalryT3CostPercent, t = 3 and g = 2, so 27 + 12 + 2 = 41, the value it carries.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"InfantryT1CostPercent", Value = 27)]
    [System.Xml.Serialization.XmlEnum(@"InfantryT1CostPercent")]
    InfantryT1CostPercent = 27,
    [ProtoBuf.ProtoEnum(Name = @"ArchersT1CostPercent", Value = 28)]
    [System.Xml.Serialization.XmlEnum(@"ArchersT1CostPercent")]
    ArchersT1CostPercent = 28,
    [ProtoBuf.ProtoEnum(Name = @"CavalryT1CostPercent", Value = 29)]
    [System.Xml.Serialization.XmlEnum(@"CavalryT1CostPercent")]
    CavalryT1CostPercent = 29,
    [ProtoBuf.ProtoEnum(Name = @"BeastsT1CostPercent", Value = 30)]
    [System.Xml.Serialization.XmlEnum(@"BeastsT1CostPercent")]
    BeastsT1CostPercent = 30,
    [ProtoBuf.ProtoEnum(Name = @"SiegeT1CostPercent", Value = 31)]
    [System.Xml.Serialization.XmlEnum(@"SiegeT1CostPercent")]
    SiegeT1CostPercent = 31,
    [ProtoBuf.ProtoEnum(Name = @"SpiesT1CostPercent", Value = 32)]
    [System.Xml.Serialization.XmlEnum(@"SpiesT1CostPercent")]
    SpiesT1CostPercent = 32,
    /// <summary>
    /// Tier two opens at 33, six above tier one at 27; tiers three and four open at 39 and 45 the
    /// same way.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"InfantryT2CostPercent", Value = 33)]
    [System.Xml.Serialization.XmlEnum(@"InfantryT2CostPercent")]
    InfantryT2CostPercent = 33,
    [ProtoBuf.ProtoEnum(Name = @"ArchersT2CostPercent", Value = 34)]
    [System.Xml.Serialization.XmlEnum(@"ArchersT2CostPercent")]
    ArchersT2CostPercent = 34,
    [ProtoBuf.ProtoEnum(Name = @"CavalryT2CostPercent", Value = 35)]
    [System.Xml.Serialization.XmlEnum(@"CavalryT2CostPercent")]
    CavalryT2CostPercent = 35,
    [ProtoBuf.ProtoEnum(Name = @"BeastsT2CostPercent", Value = 36)]
    [System.Xml.Serialization.XmlEnum(@"BeastsT2CostPercent")]
    BeastsT2CostPercent = 36,
    [ProtoBuf.ProtoEnum(Name = @"SiegeT2CostPercent", Value = 37)]
    [System.Xml.Serialization.XmlEnum(@"SiegeT2CostPercent")]
    SiegeT2CostPercent = 37,
    [ProtoBuf.ProtoEnum(Name = @"SpiesT2CostPercent", Value = 38)]
    [System.Xml.Serialization.XmlEnum(@"SpiesT2CostPercent")]
    SpiesT2CostPercent = 38,
    [ProtoBuf.ProtoEnum(Name = @"InfantryT3CostPercent", Value = 39)]
    [System.Xml.Serialization.XmlEnum(@"InfantryT3CostPercent")]
    InfantryT3CostPercent = 39,
    [ProtoBuf.ProtoEnum(Name = @"ArchersT3CostPercent", Value = 40)]
    [System.Xml.Serialization.XmlEnum(@"ArchersT3CostPercent")]
    ArchersT3CostPercent = 40,
    [ProtoBuf.ProtoEnum(Name = @"CavalryT3CostPercent", Value = 41)]
    [System.Xml.Serialization.XmlEnum(@"CavalryT3CostPercent")]
    CavalryT3CostPercent = 41,
    [ProtoBuf.ProtoEnum(Name = @"BeastsT3CostPercent", Value = 42)]
    [System.Xml.Serialization.XmlEnum(@"BeastsT3CostPercent")]
    BeastsT3CostPercent = 42,
    [ProtoBuf.ProtoEnum(Name = @"SiegeT3CostPercent", Value = 43)]
    [System.Xml.Serialization.XmlEnum(@"SiegeT3CostPercent")]
    SiegeT3CostPercent = 43,
    [ProtoBuf.ProtoEnum(Name = @"SpiesT3CostPercent", Value = 44)]
    [System.Xml.Serialization.XmlEnum(@"SpiesT3CostPercent")]
    SpiesT3CostPercent = 44,
    [ProtoBuf.ProtoEnum(Name = @"InfantryT4CostPercent", Value = 45)]
    [System.Xml.Serialization.XmlEnum(@"InfantryT4CostPercent")]
    InfantryT4CostPercent = 45,
    [ProtoBuf.ProtoEnum(Name = @"ArchersT4CostPercent", Value = 46)]
    [System.Xml.Serialization.XmlEnum(@"ArchersT4CostPercent")]
    ArchersT4CostPercent = 46,
    [ProtoBuf.ProtoEnum(Name = @"CavalryT4CostPercent", Value = 47)]
    [System.Xml.Serialization.XmlEnum(@"CavalryT4CostPercent")]
    CavalryT4CostPercent = 47,
    [ProtoBuf.ProtoEnum(Name = @"BeastsT4CostPercent", Value = 48)]
    [System.Xml.Serialization.XmlEnum(@"BeastsT4CostPercent")]
    BeastsT4CostPercent = 48,
    [ProtoBuf.ProtoEnum(Name = @"SiegeT4CostPercent", Value = 49)]
    [System.Xml.Serialization.XmlEnum(@"SiegeT4CostPercent")]
    SiegeT4CostPercent = 49,
    /// <summary>
    /// 50 closes the grid. A fifth tier on the same pattern would need 51 to 56, but 52 to 56
    /// already belong to other members, so a new tier cannot follow the formula.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"SpiesT4CostPercent", Value = 50)]
    [System.Xml.Serialization.XmlEnum(@"SpiesT4CostPercent")]
    SpiesT4CostPercent = 50,
    /// <summary>
    /// 52 starts a run that reaches 66 without gaps once members declared further down are counted,
    /// such as UnitsTrainQueueSizePercent (53) and MonstersDefenceDebufPercent (63).
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MarchesNumberValue", Value = 52)]
    [System.Xml.Serialization.XmlEnum(@"MarchesNumberValue")]
    MarchesNumberValue = 52,
    /// <summary>
    /// Declared here yet numbered 7, between MiningSpeedPercent (6) and MarchCapacityPercent (8);
    /// because every value is explicit, moving a member within the list changes nothing on the
    /// wire, while changing its number does.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MarchSpeedPercent", Value = 7)]
    [System.Xml.Serialization.XmlEnum(@"MarchSpeedPercent")]
    MarchSpeedPercent = 7,
    /// <summary>
    /// Numbered 225, so by value it sits between UnitsCapacityPercent (224) and AllianceHallNews
    /// (226), far from the small numbers around it in this list.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"OverallSpeedPercent", Value = 225)]
    [System.Xml.Serialization.XmlEnum(@"OverallSpeedPercent")]
    OverallSpeedPercent = 225,
    /// <summary>
    /// MarchCapacityPercent (8) and MarchCapacityValue (79) are separate members; the data carries
    /// only the number or the name, so swapping them in stored data makes a reader see the other
    /// boost.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MarchCapacityPercent", Value = 8)]
    [System.Xml.Serialization.XmlEnum(@"MarchCapacityPercent")]
    MarchCapacityPercent = 8,
    /// <summary>
    /// 6 is the smallest of the unbroken run 6 to 10, which joins SpySpeedPercent from near the top
    /// with MarchSpeedPercent, MarchCapacityPercent and GoldMiningSpeedPercent declared around
    /// here.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MiningSpeedPercent", Value = 6)]
    [System.Xml.Serialization.XmlEnum(@"MiningSpeedPercent")]
    MiningSpeedPercent = 6,
    [ProtoBuf.ProtoEnum(Name = @"GoldMiningSpeedPercent", Value = 9)]
    [System.Xml.Serialization.XmlEnum(@"GoldMiningSpeedPercent")]
    GoldMiningSpeedPercent = 9,
    /// <summary>
    /// 54 follows UnitsTrainQueueSizePercent (53) by value even though that member is declared much
    /// further down.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MonsterAttackLevelValue", Value = 54)]
    [System.Xml.Serialization.XmlEnum(@"MonsterAttackLevelValue")]
    MonsterAttackLevelValue = 54,
    /// <summary>
    /// Placed before the hero members but numbered 63, right after their run ends at 62. XML
    /// matches the exact attribute string, so changing that string changes what XML readers must
    /// supply.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"MonstersDefenceDebufPercent", Value = 63)]
    [System.Xml.Serialization.XmlEnum(@"MonstersDefenceDebufPercent")]
    MonstersDefenceDebufPercent = 63,
    /// <summary>
    /// The eight hero members from here take the unbroken run 55 to 62 in the order they are
    /// declared; HeroCopyFlag (202) and HeroMarchCapacity (255) lie outside it.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"HeroEnergyRegenerationPercent", Value = 55)]
    [System.Xml.Serialization.XmlEnum(@"HeroEnergyRegenerationPercent")]
    HeroEnergyRegenerationPercent = 55,
    [ProtoBuf.ProtoEnum(Name = @"HeroSpeedPercent", Value = 56)]
    [System.Xml.Serialization.XmlEnum(@"HeroSpeedPercent")]
    HeroSpeedPercent = 56,
    [ProtoBuf.ProtoEnum(Name = @"HeroCriticalHitChancePercent", Value = 57)]
    [System.Xml.Serialization.XmlEnum(@"HeroCriticalHitChancePercent")]
    HeroCriticalHitChancePercent = 57,
    [ProtoBuf.ProtoEnum(Name = @"HeroEnergyCostPercent", Value = 58)]
    [System.Xml.Serialization.XmlEnum(@"HeroEnergyCostPercent")]
    HeroEnergyCostPercent = 58,
    [ProtoBuf.ProtoEnum(Name = @"HeroSustainedAttacksNumberValue", Value = 59)]
    [System.Xml.Serialization.XmlEnum(@"HeroSustainedAttacksNumberValue")]
    HeroSustainedAttacksNumberValue = 59,
    [ProtoBuf.ProtoEnum(Name = @"HeroHealthRegenerationPercent", Value = 60)]
    [System.Xml.Serialization.XmlEnum(@"HeroHealthRegenerationPercent")]
    HeroHealthRegenerationPercent = 60,
    [ProtoBuf.ProtoEnum(Name = @"HeroAttackPercent", Value = 61)]
    [System.Xml.Serialization.XmlEnum(@"HeroAttackPercent")]
    HeroAttackPercent = 61,
    [ProtoBuf.ProtoEnum(Name = @"HeroEnergyMaxValue", Value = 62)]
    [System.Xml.Serialization.XmlEnum(@"HeroEnergyMaxValue")]
    HeroEnergyMaxValue = 62,
    /// <summary>
    /// 64 and 65 follow 63 directly; the other Units members sit at 25, 26, 53 and 224, so no
    /// single range holds all of them.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"UnitsHealingSpeedPercent", Value = 64)]
    [System.Xml.Serialization.XmlEnum(@"UnitsHealingSpeedPercent")]
    UnitsHealingSpeedPercent = 64,
    [ProtoBuf.ProtoEnum(Name = @"UnitsAttackPercent", Value = 65)]
    [System.Xml.Serialization.XmlEnum(@"UnitsAttackPercent")]
    UnitsAttackPercent = 65,
    /// <summary>
    /// 25 and 26 fill the gap between the attack/defence pairs ending at 24 and the cost grid
    /// starting at 27.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"UnitsHealthPercent", Value = 25)]
    [System.Xml.Serialization.XmlEnum(@"UnitsHealthPercent")]
    UnitsHealthPercent = 25,
    [ProtoBuf.ProtoEnum(Name = @"UnitsDefencePercent", Value = 26)]
    [System.Xml.Serialization.XmlEnum(@"UnitsDefencePercent")]
    UnitsDefencePercent = 26,
    [ProtoBuf.ProtoEnum(Name = @"UnitsTrainQueueSizePercent", Value = 53)]
    [System.Xml.Serialization.XmlEnum(@"UnitsTrainQueueSizePercent")]
    UnitsTrainQueueSizePercent = 53,
    /// <summary>
    /// 224 lies between HealTimePercent (223) and OverallSpeedPercent (225), both declared
    /// elsewhere.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"UnitsCapacityPercent", Value = 224)]
    [System.Xml.Serialization.XmlEnum(@"UnitsCapacityPercent")]
    UnitsCapacityPercent = 224,
    /// <summary>
    /// Ends the 52 to 66 run; 67 to 69 belong to no member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"ResearchSpeedPercent", Value = 66)]
    [System.Xml.Serialization.XmlEnum(@"ResearchSpeedPercent")]
    ResearchSpeedPercent = 66,
    /// <summary>
    /// The speed members 90 to 94 list Iron, Stone, Wood, Food and Silver in the same order as the
    /// per-hour members 70 to 74, so each sits 20 above its per-hour partner:
    /// WoodProductionByBuildingsPerHourValue is 72, and 72 + 20 = 92 is WoodProductionSpeedPercent.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"IronProductionSpeedPercent", Value = 90)]
    [System.Xml.Serialization.XmlEnum(@"IronProductionSpeedPercent")]
    IronProductionSpeedPercent = 90,
    [ProtoBuf.ProtoEnum(Name = @"StoneProductionSpeedPercent", Value = 91)]
    [System.Xml.Serialization.XmlEnum(@"StoneProductionSpeedPercent")]
    StoneProductionSpeedPercent = 91,
    [ProtoBuf.ProtoEnum(Name = @"WoodProductionSpeedPercent", Value = 92)]
    [System.Xml.Serialization.XmlEnum(@"WoodProductionSpeedPercent")]
    WoodProductionSpeedPercent = 92,
    [ProtoBuf.ProtoEnum(Name = @"FoodProductionSpeedPercent", Value = 93)]
    [System.Xml.Serialization.XmlEnum(@"FoodProductionSpeedPercent")]
    FoodProductionSpeedPercent = 93,
    [ProtoBuf.ProtoEnum(Name = @"SilverProductionSpeedPercent", Value = 94)]
    [System.Xml.Serialization.XmlEnum(@"SilverProductionSpeedPercent")]
    SilverProductionSpeedPercent = 94,
    /// <summary>
    /// 95 has no per-hour partner, since 75 is ArmyUpkeepValue; the +20 pairing holds only for the
    /// five named resources.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"ResourceProductionSpeedPercent", Value = 95)]
    [System.Xml.Serialization.XmlEnum(@"ResourceProductionSpeedPercent")]
    ResourceProductionSpeedPercent = 95,
    /// <summary>
    /// 70 opens the unbroken run 70 to 87.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"IronProductionByBuildingsPerHourValue", Value = 70)]
    [System.Xml.Serialization.XmlEnum(@"IronProductionByBuildingsPerHourValue")]
    IronProductionByBuildingsPerHourValue = 70,
    [ProtoBuf.ProtoEnum(Name = @"StoneProductionByBuildingsPerHourValue", Value = 71)]
    [System.Xml.Serialization.XmlEnum(@"StoneProductionByBuildingsPerHourValue")]
    StoneProductionByBuildingsPerHourValue = 71,
    [ProtoBuf.ProtoEnum(Name = @"WoodProductionByBuildingsPerHourValue", Value = 72)]
    [System.Xml.Serialization.XmlEnum(@"WoodProductionByBuildingsPerHourValue")]
    WoodProductionByBuildingsPerHourValue = 72,
    [ProtoBuf.ProtoEnum(Name = @"FoodProductionByBuildingsPerHourValue", Value = 73)]
    [System.Xml.Serialization.XmlEnum(@"FoodProductionByBuildingsPerHourValue")]
    FoodProductionByBuildingsPerHourValue = 73,
    [ProtoBuf.ProtoEnum(Name = @"SilverProductionByBuildingsPerHourValue", Value = 74)]
    [System.Xml.Serialization.XmlEnum(@"SilverProductionByBuildingsPerHourValue")]
    SilverProductionByBuildingsPerHourValue = 74,
    [ProtoBuf.ProtoEnum(Name = @"ArmyUpkeepValue", Value = 75)]
    [System.Xml.Serialization.XmlEnum(@"ArmyUpkeepValue")]
    ArmyUpkeepValue = 75,
    [ProtoBuf.ProtoEnum(Name = @"ArmyUpkeepReductionPercent", Value = 76)]
    [System.Xml.Serialization.XmlEnum(@"ArmyUpkeepReductionPercent")]
    ArmyUpkeepReductionPercent = 76,
    [ProtoBuf.ProtoEnum(Name = @"TrainCapacityValue", Value = 77)]
    [System.Xml.Serialization.XmlEnum(@"TrainCapacityValue")]
    TrainCapacityValue = 77,
    /// <summary>
    /// The beast limits are numbered 209 to 211, continuing the 201 to 208 block declared below,
    /// although they are listed here beside TrainCapacityValue (77).
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"BeastsTrainCapacityValue", Value = 209)]
    [System.Xml.Serialization.XmlEnum(@"BeastsTrainCapacityValue")]
    BeastsTrainCapacityValue = 209,
    [ProtoBuf.ProtoEnum(Name = @"BeastsMaxSizeInMarchValue", Value = 210)]
    [System.Xml.Serialization.XmlEnum(@"BeastsMaxSizeInMarchValue")]
    BeastsMaxSizeInMarchValue = 210,
    [ProtoBuf.ProtoEnum(Name = @"BeastsMaxAliveNumberValue", Value = 211)]
    [System.Xml.Serialization.XmlEnum(@"BeastsMaxAliveNumberValue")]
    BeastsMaxAliveNumberValue = 211,
    [ProtoBuf.ProtoEnum(Name = @"CraftingSpeedPercent", Value = 78)]
    [System.Xml.Serialization.XmlEnum(@"CraftingSpeedPercent")]
    CraftingSpeedPercent = 78,
    [ProtoBuf.ProtoEnum(Name = @"MarchCapacityValue", Value = 79)]
    [System.Xml.Serialization.XmlEnum(@"MarchCapacityValue")]
    MarchCapacityValue = 79,
    [ProtoBuf.ProtoEnum(Name = @"FuseSpeedPercent", Value = 80)]
    [System.Xml.Serialization.XmlEnum(@"FuseSpeedPercent")]
    FuseSpeedPercent = 80,
    [ProtoBuf.ProtoEnum(Name = @"XPBonusPercent", Value = 81)]
    [System.Xml.Serialization.XmlEnum(@"XPBonusPercent")]
    XPBonusPercent = 81,
    [ProtoBuf.ProtoEnum(Name = @"HospitalCapacityValue", Value = 82)]
    [System.Xml.Serialization.XmlEnum(@"HospitalCapacityValue")]
    HospitalCapacityValue = 82,
    [ProtoBuf.ProtoEnum(Name = @"ResourceHelpCapacityValue", Value = 83)]
    [System.Xml.Serialization.XmlEnum(@"ResourceHelpCapacityValue")]
    ResourceHelpCapacityValue = 83,
    [ProtoBuf.ProtoEnum(Name = @"RessurectionCostPercent", Value = 84)]
    [System.Xml.Serialization.XmlEnum(@"RessurectionCostPercent")]
    RessurectionCostPercent = 84,
    /// <summary>
    /// 223 belongs by value to the 220s, although it is declared here among members numbered in the
    /// 80s.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"HealTimePercent", Value = 223)]
    [System.Xml.Serialization.XmlEnum(@"HealTimePercent")]
    HealTimePercent = 223,
    [ProtoBuf.ProtoEnum(Name = @"ResourcesProtectionValue", Value = 85)]
    [System.Xml.Serialization.XmlEnum(@"ResourcesProtectionValue")]
    ResourcesProtectionValue = 85,
    /// <summary>
    /// 109 sits with GemMaxFuseRarityValue (108) at the top of the 100s, while
    /// ResourcesProtectionValue just above is 85; the two protection members are not adjacent by
    /// number.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"SilverProtectionValue", Value = 109)]
    [System.Xml.Serialization.XmlEnum(@"SilverProtectionValue")]
    SilverProtectionValue = 109,
    [ProtoBuf.ProtoEnum(Name = @"ClanHelpSlotsValue", Value = 86)]
    [System.Xml.Serialization.XmlEnum(@"ClanHelpSlotsValue")]
    ClanHelpSlotsValue = 86,
    /// <summary>
    /// 87 ends the 70 to 87 run; 88 and 89 belong to no member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"TroopCapacityValue", Value = 87)]
    [System.Xml.Serialization.XmlEnum(@"TroopCapacityValue")]
    TroopCapacityValue = 87,
    [ProtoBuf.ProtoEnum(Name = @"GemMaxFuseRarityValue", Value = 108)]
    [System.Xml.Serialization.XmlEnum(@"GemMaxFuseRarityValue")]
    GemMaxFuseRarityValue = 108,
    /// <summary>
    /// 100 to 103 and 105 to 107 are used here; 104 belongs to no member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"FreeTimerValue", Value = 100)]
    [System.Xml.Serialization.XmlEnum(@"FreeTimerValue")]
    FreeTimerValue = 100,
    [ProtoBuf.ProtoEnum(Name = @"ExtraQuestsValue", Value = 101)]
    [System.Xml.Serialization.XmlEnum(@"ExtraQuestsValue")]
    ExtraQuestsValue = 101,
    [ProtoBuf.ProtoEnum(Name = @"AutoCompleteQuestsFlag", Value = 102)]
    [System.Xml.Serialization.XmlEnum(@"AutoCompleteQuestsFlag")]
    AutoCompleteQuestsFlag = 102,
    [ProtoBuf.ProtoEnum(Name = @"AutoCompleteClanQuestsFlag", Value = 103)]
    [System.Xml.Serialization.XmlEnum(@"AutoCompleteClanQuestsFlag")]
    AutoCompleteClanQuestsFlag = 103,
    [ProtoBuf.ProtoEnum(Name = @"VipExtraQuestsValue", Value = 105)]
    [System.Xml.Serialization.XmlEnum(@"VipExtraQuestsValue")]
    VipExtraQuestsValue = 105,
    [ProtoBuf.ProtoEnum(Name = @"AutoCompleteVipQuestsFlag", Value = 106)]
    [System.Xml.Serialization.XmlEnum(@"AutoCompleteVipQuestsFlag")]
    AutoCompleteVipQuestsFlag = 106,
    [ProtoBuf.ProtoEnum(Name = @"VipIconFlag", Value = 107)]
    [System.Xml.Serialization.XmlEnum(@"VipIconFlag")]
    VipIconFlag = 107,
    /// <summary>
    /// 201 to 211 form an unbroken run once the beast members declared further up at 209 to 211 are
    /// counted.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"AttackImmuneFlag", Value = 201)]
    [System.Xml.Serialization.XmlEnum(@"AttackImmuneFlag")]
    AttackImmuneFlag = 201,
    [ProtoBuf.ProtoEnum(Name = @"HeroCopyFlag", Value = 202)]
    [System.Xml.Serialization.XmlEnum(@"HeroCopyFlag")]
    HeroCopyFlag = 202,
    [ProtoBuf.ProtoEnum(Name = @"WallDefencePercent", Value = 203)]
    [System.Xml.Serialization.XmlEnum(@"WallDefencePercent")]
    WallDefencePercent = 203,
    [ProtoBuf.ProtoEnum(Name = @"TroopsInJointAttackValue", Value = 204)]
    [System.Xml.Serialization.XmlEnum(@"TroopsInJointAttackValue")]
    TroopsInJointAttackValue = 204,
    [ProtoBuf.ProtoEnum(Name = @"ClanExtraQuestsValue", Value = 205)]
    [System.Xml.Serialization.XmlEnum(@"ClanExtraQuestsValue")]
    ClanExtraQuestsValue = 205,
    [ProtoBuf.ProtoEnum(Name = @"ConvoySpeedPercent", Value = 206)]
    [System.Xml.Serialization.XmlEnum(@"ConvoySpeedPercent")]
    ConvoySpeedPercent = 206,
    [ProtoBuf.ProtoEnum(Name = @"TaxPercent", Value = 207)]
    [System.Xml.Serialization.XmlEnum(@"TaxPercent")]
    TaxPercent = 207,
    /// <summary>
    /// 208 ends the block declared here; 209 to 211 continue it from members listed above.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"WatchTowerRangeValue", Value = 208)]
    [System.Xml.Serialization.XmlEnum(@"WatchTowerRangeValue")]
    WatchTowerRangeValue = 208,
    /// <summary>
    /// 220 to 276 are all used, with 212 to 219 free below; 223 to 225 are among them though
    /// declared further up.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"ItemTierUnlock", Value = 220)]
    [System.Xml.Serialization.XmlEnum(@"ItemTierUnlock")]
    ItemTierUnlock = 220,
    [ProtoBuf.ProtoEnum(Name = @"SetTierUnlock", Value = 221)]
    [System.Xml.Serialization.XmlEnum(@"SetTierUnlock")]
    SetTierUnlock = 221,
    [ProtoBuf.ProtoEnum(Name = @"LandmarkMaxAmount", Value = 222)]
    [System.Xml.Serialization.XmlEnum(@"LandmarkMaxAmount")]
    LandmarkMaxAmount = 222,
    /// <summary>
    /// Named by the client (004), which handles them apart; no member above means the same.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"AllianceHallNews", Value = 226)]
    [System.Xml.Serialization.XmlEnum(@"AllianceHallNews")]
    AllianceHallNews = 226,
    /// <summary>
    /// From AllianceHallNews (226) to VolumeAdd (275) the names are in ordinal alphabetical order
    /// and the numbers rise by one, so a new name placed alphabetically among them would still need
    /// a number outside this run.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"AtkSuccess", Value = 227)]
    [System.Xml.Serialization.XmlEnum(@"AtkSuccess")]
    AtkSuccess = 227,
    [ProtoBuf.ProtoEnum(Name = @"ChargeRate", Value = 228)]
    [System.Xml.Serialization.XmlEnum(@"ChargeRate")]
    ChargeRate = 228,
    [ProtoBuf.ProtoEnum(Name = @"CollectResource", Value = 229)]
    [System.Xml.Serialization.XmlEnum(@"CollectResource")]
    CollectResource = 229,
    /// <summary>
    /// These four members differ only in their digit suffixes; protobuf tells them apart by 230 to
    /// 233 and XML by the whole name string, so any name lookup must compare the full text.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"CollectResource100", Value = 230)]
    [System.Xml.Serialization.XmlEnum(@"CollectResource100")]
    CollectResource100 = 230,
    [ProtoBuf.ProtoEnum(Name = @"CollectResource16H100", Value = 231)]
    [System.Xml.Serialization.XmlEnum(@"CollectResource16H100")]
    CollectResource16H100 = 231,
    [ProtoBuf.ProtoEnum(Name = @"CollectResource24H100", Value = 232)]
    [System.Xml.Serialization.XmlEnum(@"CollectResource24H100")]
    CollectResource24H100 = 232,
    [ProtoBuf.ProtoEnum(Name = @"CollectResource8H100", Value = 233)]
    [System.Xml.Serialization.XmlEnum(@"CollectResource8H100")]
    CollectResource8H100 = 233,
    [ProtoBuf.ProtoEnum(Name = @"DamageAdd", Value = 234)]
    [System.Xml.Serialization.XmlEnum(@"DamageAdd")]
    DamageAdd = 234,
    [ProtoBuf.ProtoEnum(Name = @"DamageSoloPercent", Value = 235)]
    [System.Xml.Serialization.XmlEnum(@"DamageSoloPercent")]
    DamageSoloPercent = 235,
    [ProtoBuf.ProtoEnum(Name = @"DefSuccess", Value = 236)]
    [System.Xml.Serialization.XmlEnum(@"DefSuccess")]
    DefSuccess = 236,
    [ProtoBuf.ProtoEnum(Name = @"ExpeditionSendReinforcement", Value = 237)]
    [System.Xml.Serialization.XmlEnum(@"ExpeditionSendReinforcement")]
    ExpeditionSendReinforcement = 237,
    [ProtoBuf.ProtoEnum(Name = @"ExpeditionSendReinforcementReceive", Value = 238)]
    [System.Xml.Serialization.XmlEnum(@"ExpeditionSendReinforcementReceive")]
    ExpeditionSendReinforcementReceive = 238,
    [ProtoBuf.ProtoEnum(Name = @"ExpeditionSendReinforcementSent", Value = 239)]
    [System.Xml.Serialization.XmlEnum(@"ExpeditionSendReinforcementSent")]
    ExpeditionSendReinforcementSent = 239,
    /// <summary>
    /// The nine Faction members take the unbroken run 240 to 248.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"FactionAccuracy", Value = 240)]
    [System.Xml.Serialization.XmlEnum(@"FactionAccuracy")]
    FactionAccuracy = 240,
    [ProtoBuf.ProtoEnum(Name = @"FactionCritChance", Value = 241)]
    [System.Xml.Serialization.XmlEnum(@"FactionCritChance")]
    FactionCritChance = 241,
    [ProtoBuf.ProtoEnum(Name = @"FactionEvasion", Value = 242)]
    [System.Xml.Serialization.XmlEnum(@"FactionEvasion")]
    FactionEvasion = 242,
    [ProtoBuf.ProtoEnum(Name = @"FactionFatalDamage", Value = 243)]
    [System.Xml.Serialization.XmlEnum(@"FactionFatalDamage")]
    FactionFatalDamage = 243,
    [ProtoBuf.ProtoEnum(Name = @"FactionHealth", Value = 244)]
    [System.Xml.Serialization.XmlEnum(@"FactionHealth")]
    FactionHealth = 244,
    [ProtoBuf.ProtoEnum(Name = @"FactionMagicDamage", Value = 245)]
    [System.Xml.Serialization.XmlEnum(@"FactionMagicDamage")]
    FactionMagicDamage = 245,
    [ProtoBuf.ProtoEnum(Name = @"FactionMagicDefense", Value = 246)]
    [System.Xml.Serialization.XmlEnum(@"FactionMagicDefense")]
    FactionMagicDefense = 246,
    [ProtoBuf.ProtoEnum(Name = @"FactionPhysicalDamage", Value = 247)]
    [System.Xml.Serialization.XmlEnum(@"FactionPhysicalDamage")]
    FactionPhysicalDamage = 247,
    [ProtoBuf.ProtoEnum(Name = @"FactionPhysicalDefense", Value = 248)]
    [System.Xml.Serialization.XmlEnum(@"FactionPhysicalDefense")]
    FactionPhysicalDefense = 248,
    /// <summary>
    /// FarmProductionAdd (249), LumberMillProductionAdd (259) and StoneMineProductionAdd (270) are
    /// separate numbers from the production members at 70 to 74 and 90 to 95.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"FarmProductionAdd", Value = 249)]
    [System.Xml.Serialization.XmlEnum(@"FarmProductionAdd")]
    FarmProductionAdd = 249,
    /// <summary>
    /// The Goal members take 250 to 254.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"GoalInfluence", Value = 250)]
    [System.Xml.Serialization.XmlEnum(@"GoalInfluence")]
    GoalInfluence = 250,
    [ProtoBuf.ProtoEnum(Name = @"GoalInvaderMonster", Value = 251)]
    [System.Xml.Serialization.XmlEnum(@"GoalInvaderMonster")]
    GoalInvaderMonster = 251,
    [ProtoBuf.ProtoEnum(Name = @"GoalMonster", Value = 252)]
    [System.Xml.Serialization.XmlEnum(@"GoalMonster")]
    GoalMonster = 252,
    [ProtoBuf.ProtoEnum(Name = @"GoalPower", Value = 253)]
    [System.Xml.Serialization.XmlEnum(@"GoalPower")]
    GoalPower = 253,
    [ProtoBuf.ProtoEnum(Name = @"GoalResourceProduction", Value = 254)]
    [System.Xml.Serialization.XmlEnum(@"GoalResourceProduction")]
    GoalResourceProduction = 254,
    [ProtoBuf.ProtoEnum(Name = @"HeroMarchCapacity", Value = 255)]
    [System.Xml.Serialization.XmlEnum(@"HeroMarchCapacity")]
    HeroMarchCapacity = 255,
    [ProtoBuf.ProtoEnum(Name = @"HpAdd", Value = 256)]
    [System.Xml.Serialization.XmlEnum(@"HpAdd")]
    HpAdd = 256,
    [ProtoBuf.ProtoEnum(Name = @"HuntingWithoutWarningWindow", Value = 257)]
    [System.Xml.Serialization.XmlEnum(@"HuntingWithoutWarningWindow")]
    HuntingWithoutWarningWindow = 257,
    [ProtoBuf.ProtoEnum(Name = @"IncreaseBoostTimeCap", Value = 258)]
    [System.Xml.Serialization.XmlEnum(@"IncreaseBoostTimeCap")]
    IncreaseBoostTimeCap = 258,
    [ProtoBuf.ProtoEnum(Name = @"LumberMillProductionAdd", Value = 259)]
    [System.Xml.Serialization.XmlEnum(@"LumberMillProductionAdd")]
    LumberMillProductionAdd = 259,
    [ProtoBuf.ProtoEnum(Name = @"MoveDoubleTime", Value = 260)]
    [System.Xml.Serialization.XmlEnum(@"MoveDoubleTime")]
    MoveDoubleTime = 260,
    [ProtoBuf.ProtoEnum(Name = @"MoveSpeed", Value = 261)]
    [System.Xml.Serialization.XmlEnum(@"MoveSpeed")]
    MoveSpeed = 261,
    [ProtoBuf.ProtoEnum(Name = @"NodeWorkersForBuilds", Value = 262)]
    [System.Xml.Serialization.XmlEnum(@"NodeWorkersForBuilds")]
    NodeWorkersForBuilds = 262,
    [ProtoBuf.ProtoEnum(Name = @"NurseryCanBeDisabled", Value = 263)]
    [System.Xml.Serialization.XmlEnum(@"NurseryCanBeDisabled")]
    NurseryCanBeDisabled = 263,
    [ProtoBuf.ProtoEnum(Name = @"RaidedResourcesPercent", Value = 264)]
    [System.Xml.Serialization.XmlEnum(@"RaidedResourcesPercent")]
    RaidedResourcesPercent = 264,
    [ProtoBuf.ProtoEnum(Name = @"ResearchDistanceAdd", Value = 265)]
    [System.Xml.Serialization.XmlEnum(@"ResearchDistanceAdd")]
    ResearchDistanceAdd = 265,
    [ProtoBuf.ProtoEnum(Name = @"ResearchMarchTimePercent", Value = 266)]
    [System.Xml.Serialization.XmlEnum(@"ResearchMarchTimePercent")]
    ResearchMarchTimePercent = 266,
    [ProtoBuf.ProtoEnum(Name = @"ResearchRangeAdd", Value = 267)]
    [System.Xml.Serialization.XmlEnum(@"ResearchRangeAdd")]
    ResearchRangeAdd = 267,
    [ProtoBuf.ProtoEnum(Name = @"SpdAdd", Value = 268)]
    [System.Xml.Serialization.XmlEnum(@"SpdAdd")]
    SpdAdd = 268,
    [ProtoBuf.ProtoEnum(Name = @"SpendEnergy", Value = 269)]
    [System.Xml.Serialization.XmlEnum(@"SpendEnergy")]
    SpendEnergy = 269,
    [ProtoBuf.ProtoEnum(Name = @"StoneMineProductionAdd", Value = 270)]
    [System.Xml.Serialization.XmlEnum(@"StoneMineProductionAdd")]
    StoneMineProductionAdd = 270,
    [ProtoBuf.ProtoEnum(Name = @"TradeConvoyMaxSentAllowed", Value = 271)]
    [System.Xml.Serialization.XmlEnum(@"TradeConvoyMaxSentAllowed")]
    TradeConvoyMaxSentAllowed = 271,
    /// <summary>
    /// The underscore belongs to the name string XML reads and writes, so a lookup without it finds
    /// no member.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"TrainingSpeedTimerValue_CraftStart", Value = 272)]
    [System.Xml.Serialization.XmlEnum(@"TrainingSpeedTimerValue_CraftStart")]
    TrainingSpeedTimerValue_CraftStart = 272,
    [ProtoBuf.ProtoEnum(Name = @"TrainingUnit", Value = 273)]
    [System.Xml.Serialization.XmlEnum(@"TrainingUnit")]
    TrainingUnit = 273,
    [ProtoBuf.ProtoEnum(Name = @"TrainingUnitVipLevel", Value = 274)]
    [System.Xml.Serialization.XmlEnum(@"TrainingUnitVipLevel")]
    TrainingUnitVipLevel = 274,
    [ProtoBuf.ProtoEnum(Name = @"VolumeAdd", Value = 275)]
    [System.Xml.Serialization.XmlEnum(@"VolumeAdd")]
    VolumeAdd = 275,
    /// <summary>
    /// 276 is the highest number in use and stands outside the alphabetical run above. A new member
    /// needs a number no member has, 277 being the next above this one; reusing a free gap number
    /// would make protobuf data already holding it decode as the new member. The trailing comma
    /// after this member is valid C#.
    /// </summary>
    [ProtoBuf.ProtoEnum(Name = @"EventFactor", Value = 276)]
    [System.Xml.Serialization.XmlEnum(@"EventFactor")]
    EventFactor = 276,
  }
}
