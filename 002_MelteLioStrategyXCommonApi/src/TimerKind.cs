/*
 * Lists timer kinds with the codes protobuf-net writes through ProtoEnum Value and the names
 * XmlSerializer writes through XmlEnum. Every value is explicit, so declaration order carries no
 * meaning. The codes 0 to 37 are each used once, with 15 declared beside the train timer and 16
 * and 17 following 14. The next unused code is 38.
 */
namespace MelteLio.StrategyX.Common.Api {
    using System.Xml.Serialization;
    using ProtoBuf;

    [ProtoContract(Name=@"TimerKind")]
    [XmlType(TypeName=@"TimerKind")]
    public enum TimerKind
    {
        /// <summary>
        /// HiddenTimer is 0, so default(TimerKind), an unset field or a zeroed value all read as
        /// HiddenTimer.
        /// </summary>
        [ProtoEnum(Name=@"HiddenTimer", Value=0)]
        [XmlEnum(@"HiddenTimer")]
        HiddenTimer = 0,
        [ProtoEnum(Name=@"BuildTimer", Value=1)]
        [XmlEnum(@"BuildTimer")]
        BuildTimer = 1,
        [ProtoEnum(Name=@"TrainTimer", Value=2)]
        [XmlEnum(@"TrainTimer")]
        TrainTimer = 2,
        /// <summary>
        /// Declared out of numeric order next to TrainTimer. Its explicit 15 fixes its code, so
        /// moving the line changes neither the wire form nor the XML form.
        /// </summary>
        [ProtoEnum(Name=@"BeastsTrainTimer", Value=15)]
        [XmlEnum(@"BeastsTrainTimer")]
        BeastsTrainTimer = 15,
        /// <summary>
        /// Numbering resumes at 3 after the jump to 15.
        /// </summary>
        [ProtoEnum(Name=@"ResearchTimer", Value=3)]
        [XmlEnum(@"ResearchTimer")]
        ResearchTimer = 3,
        [ProtoEnum(Name=@"MarchTimer", Value=4)]
        [XmlEnum(@"MarchTimer")]
        MarchTimer = 4,
        [ProtoEnum(Name=@"DailyQuestTimer", Value=5)]
        [XmlEnum(@"DailyQuestTimer")]
        DailyQuestTimer = 5,
        [ProtoEnum(Name=@"DailyQuestRefresh", Value=6)]
        [XmlEnum(@"DailyQuestRefresh")]
        DailyQuestRefresh = 6,
        [ProtoEnum(Name=@"CraftTimer", Value=7)]
        [XmlEnum(@"CraftTimer")]
        CraftTimer = 7,
        [ProtoEnum(Name=@"HealTimer", Value=8)]
        [XmlEnum(@"HealTimer")]
        HealTimer = 8,
        [ProtoEnum(Name=@"SustainedAttackTimer", Value=9)]
        [XmlEnum(@"SustainedAttackTimer")]
        SustainedAttackTimer = 9,
        [ProtoEnum(Name=@"DailyChestReset", Value=10)]
        [XmlEnum(@"DailyChestReset")]
        DailyChestReset = 10,
        [ProtoEnum(Name=@"DailyChestOpen", Value=11)]
        [XmlEnum(@"DailyChestOpen")]
        DailyChestOpen = 11,
        [ProtoEnum(Name=@"Vip", Value=12)]
        [XmlEnum(@"Vip")]
        Vip = 12,
        [ProtoEnum(Name=@"FuseTimer", Value=13)]
        [XmlEnum(@"FuseTimer")]
        FuseTimer = 13,
        /// <summary>
        /// 14 is followed by 16 here because BeastsTrainTimer, further up, takes 15.
        /// </summary>
        [ProtoEnum(Name=@"CardBoosterTimer", Value=14)]
        [XmlEnum(@"CardBoosterTimer")]
        CardBoosterTimer = 14,
        /// <summary>
        /// The joint-attack pair uses 16 and 17, with the waiting timer and the marching timer as
        /// separate codes.
        /// </summary>
        [ProtoEnum(Name=@"WaitingForJointAttackStartTimer", Value=16)]
        [XmlEnum(@"WaitingForJointAttackStartTimer")]
        WaitingForJointAttackStartTimer = 16,
        [ProtoEnum(Name=@"MarchingInJointAttackTimer", Value=17)]
        [XmlEnum(@"MarchingInJointAttackTimer")]
        MarchingInJointAttackTimer = 17,
        /// <summary>
        /// Named by the client (004), which handles them apart; no member above means the same.
        /// </summary>
        [ProtoEnum(Name=@"Building", Value=18)]
        [XmlEnum(@"Building")]
        Building = 18,
        /// <summary>
        /// From 18 on, codes rise by one per member up to ShieldCooldown at 37.
        /// </summary>
        [ProtoEnum(Name=@"CityGwBuilding", Value=19)]
        [XmlEnum(@"CityGwBuilding")]
        CityGwBuilding = 19,
        [ProtoEnum(Name=@"CraftQueue", Value=20)]
        [XmlEnum(@"CraftQueue")]
        CraftQueue = 20,
        [ProtoEnum(Name=@"EventTimer", Value=21)]
        [XmlEnum(@"EventTimer")]
        EventTimer = 21,
        [ProtoEnum(Name=@"FactionEntryCooldown", Value=22)]
        [XmlEnum(@"FactionEntryCooldown")]
        FactionEntryCooldown = 22,
        /// <summary>
        /// HealHero at 23 is a separate code from HealTimer at 8, so a switch that matches one does
        /// not see the other.
        /// </summary>
        [ProtoEnum(Name=@"HealHero", Value=23)]
        [XmlEnum(@"HealHero")]
        HealHero = 23,
        [ProtoEnum(Name=@"InfinityResearch", Value=24)]
        [XmlEnum(@"InfinityResearch")]
        InfinityResearch = 24,
        [ProtoEnum(Name=@"LandmarkUpgrade", Value=25)]
        [XmlEnum(@"LandmarkUpgrade")]
        LandmarkUpgrade = 25,
        [ProtoEnum(Name=@"MineGwBuilding", Value=26)]
        [XmlEnum(@"MineGwBuilding")]
        MineGwBuilding = 26,
        [ProtoEnum(Name=@"OnslaughtCooldown", Value=27)]
        [XmlEnum(@"OnslaughtCooldown")]
        OnslaughtCooldown = 27,
        [ProtoEnum(Name=@"PeaceShield", Value=28)]
        [XmlEnum(@"PeaceShield")]
        PeaceShield = 28,
        [ProtoEnum(Name=@"Recharge", Value=29)]
        [XmlEnum(@"Recharge")]
        Recharge = 29,
        /// <summary>
        /// Research at 30 and ResearchTimer at 3 are likewise separate codes with separate XML
        /// names.
        /// </summary>
        [ProtoEnum(Name=@"Research", Value=30)]
        [XmlEnum(@"Research")]
        Research = 30,
        [ProtoEnum(Name=@"SystemTimers", Value=31)]
        [XmlEnum(@"SystemTimers")]
        SystemTimers = 31,
        [ProtoEnum(Name=@"TutorialTimer", Value=32)]
        [XmlEnum(@"TutorialTimer")]
        TutorialTimer = 32,
        [ProtoEnum(Name=@"Production", Value=33)]
        [XmlEnum(@"Production")]
        Production = 33,
        [ProtoEnum(Name=@"BuildTrap", Value=34)]
        [XmlEnum(@"BuildTrap")]
        BuildTrap = 34,
        [ProtoEnum(Name=@"TrapHealth", Value=35)]
        [XmlEnum(@"TrapHealth")]
        TrapHealth = 35,
        [ProtoEnum(Name=@"Promotion", Value=36)]
        [XmlEnum(@"Promotion")]
        Promotion = 36,
        /// <summary>
        /// 37 is the highest code. A duplicate Value would make two members equal both in C# and on
        /// the wire.
        /// </summary>
        [ProtoEnum(Name=@"ShieldCooldown", Value=37)]
        [XmlEnum(@"ShieldCooldown")]
        ShieldCooldown = 37,
    }
}
