/*
 * Lists task kinds with the codes protobuf-net writes through ProtoEnum Value and the names
 * XmlSerializer writes through XmlEnum. Codes are grouped by family: yields from 1, influence from
 * 10, missions from 20, unit kills from 30, training from 40 and creep damage from 50, with tiers
 * counting up from each base. Hall kills then run 56 to 60, and the last two members take 61 and
 * 62. No member is 0, so default(TaskType) is not a named member.
 */
namespace MelteLio.StrategyX.Common.Api {
    using System.Xml.Serialization;
    using ProtoBuf;

    [ProtoContract(Name=@"TaskType")]
    [XmlType(TypeName=@"TaskType")]
    public enum TaskType
    {
        /// <summary>
        /// The five yield kinds fill 1 to 5, and 6 to 9 are unused, so another yield kind fits
        /// there without moving anything.
        /// </summary>
        [ProtoEnum(Name=@"TaskYieldFood", Value=1)]
        [XmlEnum(@"TaskYieldFood")]
        TaskYieldFood = 1,
        [ProtoEnum(Name=@"TaskYieldWood", Value=2)]
        [XmlEnum(@"TaskYieldWood")]
        TaskYieldWood = 2,
        [ProtoEnum(Name=@"TaskYieldStone", Value=3)]
        [XmlEnum(@"TaskYieldStone")]
        TaskYieldStone = 3,
        [ProtoEnum(Name=@"TaskYieldIron", Value=4)]
        [XmlEnum(@"TaskYieldIron")]
        TaskYieldIron = 4,
        [ProtoEnum(Name=@"TaskYieldSilver", Value=5)]
        [XmlEnum(@"TaskYieldSilver")]
        TaskYieldSilver = 5,
        /// <summary>
        /// Influence uses only 10 and 11, leaving 12 to 19 unused.
        /// </summary>
        [ProtoEnum(Name=@"TaskInfluenceByBuild", Value=10)]
        [XmlEnum(@"TaskInfluenceByBuild")]
        TaskInfluenceByBuild = 10,
        [ProtoEnum(Name=@"TaskInfluenceByLearn", Value=11)]
        [XmlEnum(@"TaskInfluenceByLearn")]
        TaskInfluenceByLearn = 11,
        /// <summary>
        /// Mission tiers map Tn to 19 + n; for example, T4 is 23. With T6 at 25 and the Loki chest
        /// at 26, no code is left for a seventh tier inside the twenties.
        /// </summary>
        [ProtoEnum(Name=@"TaskCompleteMissionT1", Value=20)]
        [XmlEnum(@"TaskCompleteMissionT1")]
        TaskCompleteMissionT1 = 20,
        [ProtoEnum(Name=@"TaskCompleteMissionT2", Value=21)]
        [XmlEnum(@"TaskCompleteMissionT2")]
        TaskCompleteMissionT2 = 21,
        [ProtoEnum(Name=@"TaskCompleteMissionT3", Value=22)]
        [XmlEnum(@"TaskCompleteMissionT3")]
        TaskCompleteMissionT3 = 22,
        [ProtoEnum(Name=@"TaskCompleteMissionT4", Value=23)]
        [XmlEnum(@"TaskCompleteMissionT4")]
        TaskCompleteMissionT4 = 23,
        [ProtoEnum(Name=@"TaskCompleteMissionT5", Value=24)]
        [XmlEnum(@"TaskCompleteMissionT5")]
        TaskCompleteMissionT5 = 24,
        [ProtoEnum(Name=@"TaskCompleteMissionT6", Value=25)]
        [XmlEnum(@"TaskCompleteMissionT6")]
        TaskCompleteMissionT6 = 25,
        [ProtoEnum(Name=@"TaskOpenLokiChest", Value=26)]
        [XmlEnum(@"TaskOpenLokiChest")]
        TaskOpenLokiChest = 26,
        /// <summary>
        /// Kill tiers count from 30, so Tn is 29 + n and T5 is 34, leaving 35 to 39 unused.
        /// </summary>
        [ProtoEnum(Name=@"TaskKillUnitT1", Value=30)]
        [XmlEnum(@"TaskKillUnitT1")]
        TaskKillUnitT1 = 30,
        [ProtoEnum(Name=@"TaskKillUnitT2", Value=31)]
        [XmlEnum(@"TaskKillUnitT2")]
        TaskKillUnitT2 = 31,
        [ProtoEnum(Name=@"TaskKillUnitT3", Value=32)]
        [XmlEnum(@"TaskKillUnitT3")]
        TaskKillUnitT3 = 32,
        [ProtoEnum(Name=@"TaskKillUnitT4", Value=33)]
        [XmlEnum(@"TaskKillUnitT4")]
        TaskKillUnitT4 = 33,
        [ProtoEnum(Name=@"TaskKillUnitT5", Value=34)]
        [XmlEnum(@"TaskKillUnitT5")]
        TaskKillUnitT5 = 34,
        /// <summary>
        /// Training tiers follow the same pattern from 40, so T3 is 42, and 45 to 49 are unused.
        /// </summary>
        [ProtoEnum(Name=@"TaskTrainUnitsT1", Value=40)]
        [XmlEnum(@"TaskTrainUnitsT1")]
        TaskTrainUnitsT1 = 40,
        [ProtoEnum(Name=@"TaskTrainUnitsT2", Value=41)]
        [XmlEnum(@"TaskTrainUnitsT2")]
        TaskTrainUnitsT2 = 41,
        [ProtoEnum(Name=@"TaskTrainUnitsT3", Value=42)]
        [XmlEnum(@"TaskTrainUnitsT3")]
        TaskTrainUnitsT3 = 42,
        [ProtoEnum(Name=@"TaskTrainUnitsT4", Value=43)]
        [XmlEnum(@"TaskTrainUnitsT4")]
        TaskTrainUnitsT4 = 43,
        [ProtoEnum(Name=@"TaskTrainUnitsT5", Value=44)]
        [XmlEnum(@"TaskTrainUnitsT5")]
        TaskTrainUnitsT5 = 44,
        /// <summary>
        /// Creep damage runs to T6 at 55, and hall kills continue straight on from 56, so a T7 here
        /// would collide with TaskKillUnitInHallT1.
        /// </summary>
        [ProtoEnum(Name=@"TaskDamageCreepT1", Value=50)]
        [XmlEnum(@"TaskDamageCreepT1")]
        TaskDamageCreepT1 = 50,
        [ProtoEnum(Name=@"TaskDamageCreepT2", Value=51)]
        [XmlEnum(@"TaskDamageCreepT2")]
        TaskDamageCreepT2 = 51,
        [ProtoEnum(Name=@"TaskDamageCreepT3", Value=52)]
        [XmlEnum(@"TaskDamageCreepT3")]
        TaskDamageCreepT3 = 52,
        [ProtoEnum(Name=@"TaskDamageCreepT4", Value=53)]
        [XmlEnum(@"TaskDamageCreepT4")]
        TaskDamageCreepT4 = 53,
        [ProtoEnum(Name=@"TaskDamageCreepT5", Value=54)]
        [XmlEnum(@"TaskDamageCreepT5")]
        TaskDamageCreepT5 = 54,
        [ProtoEnum(Name=@"TaskDamageCreepT6", Value=55)]
        [XmlEnum(@"TaskDamageCreepT6")]
        TaskDamageCreepT6 = 55,
        /// <summary>
        /// Hall kill tiers are Tn = 55 + n, ending at T5 = 60, just before the client-named
        /// members.
        /// </summary>
        [ProtoEnum(Name=@"TaskKillUnitInHallT1", Value=56)]
        [XmlEnum(@"TaskKillUnitInHallT1")]
        TaskKillUnitInHallT1 = 56,
        [ProtoEnum(Name=@"TaskKillUnitInHallT2", Value=57)]
        [XmlEnum(@"TaskKillUnitInHallT2")]
        TaskKillUnitInHallT2 = 57,
        [ProtoEnum(Name=@"TaskKillUnitInHallT3", Value=58)]
        [XmlEnum(@"TaskKillUnitInHallT3")]
        TaskKillUnitInHallT3 = 58,
        [ProtoEnum(Name=@"TaskKillUnitInHallT4", Value=59)]
        [XmlEnum(@"TaskKillUnitInHallT4")]
        TaskKillUnitInHallT4 = 59,
        [ProtoEnum(Name=@"TaskKillUnitInHallT5", Value=60)]
        [XmlEnum(@"TaskKillUnitInHallT5")]
        TaskKillUnitInHallT5 = 60,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name=@"ChampionshipPoint", Value=61)]
        [XmlEnum(@"ChampionshipPoint")]
        ChampionshipPoint = 61,
        /// <summary>
        /// 62 is the highest code. Every member keeps its ProtoEnum Name, XmlEnum name and C# name
        /// identical, and its Value equal to its C# value.
        /// </summary>
        [ProtoEnum(Name=@"LongevityPoint", Value=62)]
        [XmlEnum(@"LongevityPoint")]
        LongevityPoint = 62,
    }
}
