/*
 * Assigns fixed numbers 1 through 42 to campaign quest kinds, with matching protobuf-net and
 * XmlSerializer names so both formats agree. Values 1 to 36 carry a Q_ prefix and values 37 to 42
 * do not, and that prefix is part of each serialized name. Stored data refers to members by these
 * numbers and names, so neither may change once written, and a new kind takes the next free value.
 */
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name=@"CampaignQuestKindEnum")]
    [XmlType(TypeName = "CampaignQuestKindEnum")]
    public enum CampaignQuestKindEnum
    {
        
        /// <summary>
        /// No member is 0, so a field of this type still at its default names no member, and
        /// XmlSerializer cannot write that value.
        /// </summary>
        [ProtoEnum(Name=@"Q_FarmCompletely", Value=1)]
        [XmlEnum("Q_FarmCompletely")]
        Q_FarmCompletely = 1,
        
        [ProtoEnum(Name=@"Q_ResourceDelta", Value=2)]
        [XmlEnum("Q_ResourceDelta")]
        Q_ResourceDelta = 2,
        
        [ProtoEnum(Name=@"Q_ConstructBuilding", Value=3)]
        [XmlEnum("Q_ConstructBuilding")]
        Q_ConstructBuilding = 3,
        
        [ProtoEnum(Name=@"Q_TrainTroops", Value=4)]
        [XmlEnum("Q_TrainTroops")]
        Q_TrainTroops = 4,
        
        [ProtoEnum(Name=@"Q_SpendResources", Value=5)]
        [XmlEnum("Q_SpendResources")]
        Q_SpendResources = 5,
        
        /// <summary>
        /// Q_DoResearch is 6 here while A_DoResearch in CampaignActKindEnum is 11, and
        /// Q_HaveBuilding is 7 against A_HaveBuilding at 10, so a value cannot be cast from one
        /// enum to the other by number.
        /// </summary>
        [ProtoEnum(Name=@"Q_DoResearch", Value=6)]
        [XmlEnum("Q_DoResearch")]
        Q_DoResearch = 6,
        
        [ProtoEnum(Name=@"Q_HaveBuilding", Value=7)]
        [XmlEnum("Q_HaveBuilding")]
        Q_HaveBuilding = 7,
        
        [ProtoEnum(Name=@"Q_KillMonster", Value=8)]
        [XmlEnum("Q_KillMonster")]
        Q_KillMonster = 8,
        
        [ProtoEnum(Name=@"Q_SustainedAttack", Value=9)]
        [XmlEnum("Q_SustainedAttack")]
        Q_SustainedAttack = 9,
        
        [ProtoEnum(Name=@"Q_ComboHit", Value=10)]
        [XmlEnum("Q_ComboHit")]
        Q_ComboHit = 10,
        
        [ProtoEnum(Name=@"Q_HealUnits", Value=11)]
        [XmlEnum("Q_HealUnits")]
        Q_HealUnits = 11,
        
        [ProtoEnum(Name=@"Q_SpyNpc", Value=12)]
        [XmlEnum("Q_SpyNpc")]
        Q_SpyNpc = 12,
        
        /// <summary>
        /// Q_HaveSpecificTroops (13) and Q_HaveTotalTroops (14) are separate kinds with adjacent
        /// values; swapping their numbers would silently flip the meaning of stored data.
        /// </summary>
        [ProtoEnum(Name=@"Q_HaveSpecificTroops", Value=13)]
        [XmlEnum("Q_HaveSpecificTroops")]
        Q_HaveSpecificTroops = 13,
        
        [ProtoEnum(Name=@"Q_HaveTotalTroops", Value=14)]
        [XmlEnum("Q_HaveTotalTroops")]
        Q_HaveTotalTroops = 14,
        
        [ProtoEnum(Name=@"Q_GainInfluence", Value=15)]
        [XmlEnum("Q_GainInfluence")]
        Q_GainInfluence = 15,
        
        /// <summary>
        /// Q_FarmResources (16) is distinct from Q_FarmCompletely (1) and Q_FarmNpcTrollSpot (19);
        /// each keeps its own number and serialized name.
        /// </summary>
        [ProtoEnum(Name=@"Q_FarmResources", Value=16)]
        [XmlEnum("Q_FarmResources")]
        Q_FarmResources = 16,
        
        [ProtoEnum(Name=@"Q_CompletedQuest", Value=17)]
        [XmlEnum("Q_CompletedQuest")]
        Q_CompletedQuest = 17,
        
        [ProtoEnum(Name=@"Q_KillNpcTroll", Value=18)]
        [XmlEnum("Q_KillNpcTroll")]
        Q_KillNpcTroll = 18,
        
        [ProtoEnum(Name=@"Q_FarmNpcTrollSpot", Value=19)]
        [XmlEnum("Q_FarmNpcTrollSpot")]
        Q_FarmNpcTrollSpot = 19,
        
        [ProtoEnum(Name=@"Q_EnterOrCreateAlliance", Value=20)]
        [XmlEnum("Q_EnterOrCreateAlliance")]
        Q_EnterOrCreateAlliance = 20,
        
        [ProtoEnum(Name=@"Q_HelpAllies", Value=21)]
        [XmlEnum("Q_HelpAllies")]
        Q_HelpAllies = 21,
        
        [ProtoEnum(Name=@"Q_AttackEnemySatellite", Value=22)]
        [XmlEnum("Q_AttackEnemySatellite")]
        Q_AttackEnemySatellite = 22,
        
        [ProtoEnum(Name=@"Q_DestroyArmy", Value=23)]
        [XmlEnum("Q_DestroyArmy")]
        Q_DestroyArmy = 23,
        
        [ProtoEnum(Name=@"Q_WinBattleWithUser", Value=24)]
        [XmlEnum("Q_WinBattleWithUser")]
        Q_WinBattleWithUser = 24,
        
        [ProtoEnum(Name=@"Q_SpyUserCity", Value=25)]
        [XmlEnum("Q_SpyUserCity")]
        Q_SpyUserCity = 25,
        
        [ProtoEnum(Name=@"Q_HaveInventoryItemAmount", Value=26)]
        [XmlEnum("Q_HaveInventoryItemAmount")]
        Q_HaveInventoryItemAmount = 26,
        
        [ProtoEnum(Name=@"Q_CraftEquipmentItem", Value=27)]
        [XmlEnum("Q_CraftEquipmentItem")]
        Q_CraftEquipmentItem = 27,
        
        /// <summary>
        /// Values 28 to 33 are the members whose names mention AllianceHall, kept together as one
        /// consecutive run.
        /// </summary>
        [ProtoEnum(Name=@"Q_AttackAllianceHall", Value=28)]
        [XmlEnum("Q_AttackAllianceHall")]
        Q_AttackAllianceHall = 28,
        
        [ProtoEnum(Name=@"Q_CaptureAllianceHall", Value=29)]
        [XmlEnum("Q_CaptureAllianceHall")]
        Q_CaptureAllianceHall = 29,
        
        [ProtoEnum(Name=@"Q_JointAllianceHallAttack", Value=30)]
        [XmlEnum("Q_JointAllianceHallAttack")]
        Q_JointAllianceHallAttack = 30,
        
        [ProtoEnum(Name=@"Q_ControlAllianceHallWhenShieldUp", Value=31)]
        [XmlEnum("Q_ControlAllianceHallWhenShieldUp")]
        Q_ControlAllianceHallWhenShieldUp = 31,
        
        [ProtoEnum(Name=@"Q_SendReinforcementToAllianceHall", Value=32)]
        [XmlEnum("Q_SendReinforcementToAllianceHall")]
        Q_SendReinforcementToAllianceHall = 32,
        
        [ProtoEnum(Name=@"Q_KillAmountOfUnitsAtAllianceHall", Value=33)]
        [XmlEnum("Q_KillAmountOfUnitsAtAllianceHall")]
        Q_KillAmountOfUnitsAtAllianceHall = 33,
        
        /// <summary>
        /// Q_SendResourcesToNpc (34) and Q_SendReinforcementToNpc (35) differ only after Send;
        /// serialized text must match one of them exactly to be read back.
        /// </summary>
        [ProtoEnum(Name=@"Q_SendResourcesToNpc", Value=34)]
        [XmlEnum("Q_SendResourcesToNpc")]
        Q_SendResourcesToNpc = 34,
        
        [ProtoEnum(Name=@"Q_SendReinforcementToNpc", Value=35)]
        [XmlEnum("Q_SendReinforcementToNpc")]
        Q_SendReinforcementToNpc = 35,
        
        [ProtoEnum(Name=@"Q_DestroyNpcOrcsVillage", Value=36)]
        [XmlEnum("Q_DestroyNpcOrcsVillage")]
        Q_DestroyNpcOrcsVillage = 36,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name=@"QuickBuildingConstruction", Value=37)]
        [XmlEnum("QuickBuildingConstruction")]
        QuickBuildingConstruction = 37,
        [ProtoEnum(Name=@"ConvertAndSaveGold", Value=38)]
        [XmlEnum("ConvertAndSaveGold")]
        ConvertAndSaveGold = 38,
        /// <summary>
        /// BuildingUpgrade (39), InventoryBuildingUpgrade (40) and BuildingOrItemUpgrade (41) are
        /// three distinct kinds whose names all end in Upgrade; each keeps its own value.
        /// </summary>
        [ProtoEnum(Name=@"BuildingUpgrade", Value=39)]
        [XmlEnum("BuildingUpgrade")]
        BuildingUpgrade = 39,
        [ProtoEnum(Name=@"InventoryBuildingUpgrade", Value=40)]
        [XmlEnum("InventoryBuildingUpgrade")]
        InventoryBuildingUpgrade = 40,
        [ProtoEnum(Name=@"BuildingOrItemUpgrade", Value=41)]
        [XmlEnum("BuildingOrItemUpgrade")]
        BuildingOrItemUpgrade = 41,
        /// <summary>
        /// UniqueAreaScan is the highest value at 42, so a new kind takes 43.
        /// </summary>
        [ProtoEnum(Name=@"UniqueAreaScan", Value=42)]
        [XmlEnum("UniqueAreaScan")]
        UniqueAreaScan = 42,

    }
}
