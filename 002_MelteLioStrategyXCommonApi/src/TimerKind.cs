namespace MelteLio.StrategyX.Common.Api {
    using System.Xml.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Declaration order is not numeric order; the wire value is set by each Value and the matching
    /// enum constant, which must stay equal.
    /// </summary>
    [ProtoContract(Name=@"TimerKind")]
    [XmlType(TypeName=@"TimerKind")]
    public enum TimerKind
    {
        /// <summary>
        /// Zero is the protobuf default, so an unset timer kind reads as HiddenTimer.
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
        /// Listed beside TrainTimer but numbered 15, after the older kinds; keep 15 so stored
        /// timers still decode.
        /// </summary>
        [ProtoEnum(Name=@"BeastsTrainTimer", Value=15)]
        [XmlEnum(@"BeastsTrainTimer")]
        BeastsTrainTimer = 15,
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
        [ProtoEnum(Name=@"CardBoosterTimer", Value=14)]
        [XmlEnum(@"CardBoosterTimer")]
        CardBoosterTimer = 14,
        /// <summary>
        /// The joint attack timers take 16 and 17 because 15 is already used by BeastsTrainTimer
        /// above.
        /// </summary>
        [ProtoEnum(Name=@"WaitingForJointAttackStartTimer", Value=16)]
        [XmlEnum(@"WaitingForJointAttackStartTimer")]
        WaitingForJointAttackStartTimer = 16,
        [ProtoEnum(Name=@"MarchingInJointAttackTimer", Value=17)]
        [XmlEnum(@"MarchingInJointAttackTimer")]
        MarchingInJointAttackTimer = 17,
    }
}
