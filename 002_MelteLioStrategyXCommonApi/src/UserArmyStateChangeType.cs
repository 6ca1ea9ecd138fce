/*
 * Lists changes to a user's army state, with explicit codes for protobuf-net and names for
 * XmlSerializer. The codes 0 to 16 are each used once but are declared grouped by topic rather
 * than by number, so related members sit together while their values jump. 17 is the next unused
 * code.
 */
namespace MelteLio.StrategyX.Common.Api {
    using System.Xml.Serialization;
    using ProtoBuf;

    [ProtoContract(Name=@"UserArmyStateChangeType")]
    [XmlType(TypeName=@"UserArmyStateChangeType")]
    public enum UserArmyStateChangeType
    {
        /// <summary>
        /// TrainStarted is 0, so default(UserArmyStateChangeType) and any unset field read as
        /// TrainStarted.
        /// </summary>
        [ProtoEnum(Name=@"TrainStarted", Value=0)]
        [XmlEnum(@"TrainStarted")]
        TrainStarted = 0,
        /// <summary>
        /// 12 sits beside TrainStarted by topic; its code, not its position, is what gets
        /// serialized.
        /// </summary>
        [ProtoEnum(Name=@"BeastsTrainStarted", Value=12)]
        [XmlEnum(@"BeastsTrainStarted")]
        BeastsTrainStarted = 12,
        [ProtoEnum(Name=@"Trained", Value=1)]
        [XmlEnum(@"Trained")]
        Trained = 1,
        [ProtoEnum(Name=@"Dismissed", Value=2)]
        [XmlEnum(@"Dismissed")]
        Dismissed = 2,
        [ProtoEnum(Name=@"MarchReturnedToCity", Value=3)]
        [XmlEnum(@"MarchReturnedToCity")]
        MarchReturnedToCity = 3,
        [ProtoEnum(Name=@"MarchStarted", Value=4)]
        [XmlEnum(@"MarchStarted")]
        MarchStarted = 4,
        [ProtoEnum(Name=@"CombatFinished", Value=5)]
        [XmlEnum(@"CombatFinished")]
        CombatFinished = 5,
        [ProtoEnum(Name=@"HealStarted", Value=6)]
        [XmlEnum(@"HealStarted")]
        HealStarted = 6,
        [ProtoEnum(Name=@"HealFinished", Value=7)]
        [XmlEnum(@"HealFinished")]
        HealFinished = 7,
        /// <summary>
        /// HealCancelled takes 16, although it is declared among the heal members right after 7.
        /// </summary>
        [ProtoEnum(Name=@"HealCancelled", Value=16)]
        [XmlEnum(@"HealCancelled")]
        HealCancelled = 16,
        [ProtoEnum(Name=@"Killed", Value=8)]
        [XmlEnum(@"Killed")]
        Killed = 8,
        [ProtoEnum(Name=@"Resurrected", Value=9)]
        [XmlEnum(@"Resurrected")]
        Resurrected = 9,
        [ProtoEnum(Name=@"Wounded", Value=10)]
        [XmlEnum(@"Wounded")]
        Wounded = 10,
        [ProtoEnum(Name=@"TrainCancelled", Value=11)]
        [XmlEnum(@"TrainCancelled")]
        TrainCancelled = 11,
        [ProtoEnum(Name=@"JointAttackInitiated", Value=13)]
        [XmlEnum(@"JointAttackInitiated")]
        JointAttackInitiated = 13,
        /// <summary>
        /// The joint-attack pair is 13 and 15, and ArmyLoot below holds 14.
        /// </summary>
        [ProtoEnum(Name=@"JointAttackWasCancelled", Value=15)]
        [XmlEnum(@"JointAttackWasCancelled")]
        JointAttackWasCancelled = 15,
        [ProtoEnum(Name=@"ArmyLoot", Value=14)]
        [XmlEnum(@"ArmyLoot")]
        ArmyLoot = 14,
    }
}
