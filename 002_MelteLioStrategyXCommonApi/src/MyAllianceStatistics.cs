/*
 * Holds an alliance's accumulated statistics as a message that protobuf-net and XmlSerializer can
 * both read and write. It is built from nested objects for help, trade convoys, reinforcements,
 * attacks, defenses, joint attacks, resource deposit fights, espionage and military data.
 * GetEmptyInstance gives a starting object with every nested object present and both plain
 * counters at zero. ApplyIncrementalSnapshot then folds each delta snapshot into it, handing each
 * nested pair to that type's own ApplyIncrementalSnapshot and adding the single int counter.
 * Merging calls methods on this object's nested fields, so the target must have them non-null, as
 * GetEmptyInstance ensures; the snapshot's members are only read.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "MyAllianceStatistics")]
    [ProtoContract(Name = "MyAllianceStatistics")]
    public class MyAllianceStatistics : IExtensible
    {
        /// <summary>
        /// Fills every nested statistics field with a fresh object so that later merges on this
        /// instance find no null fields, and sets the two scalar counters to zero. The trade convoy
        /// list comes from ResourceExchangeByKindStatisticList.GetEmptyInstance, which seeds one
        /// entry per element of ItemIds.Resources. The other nested objects come from parameterless
        /// constructors.
        /// </summary>
        public static MyAllianceStatistics GetEmptyInstance()
        {
            return new MyAllianceStatistics
            {
                _AllianceMatesReinforcementStatistics = new ReinforcementsStatistics(),
                _HelpStatistics = new HelpStatistics(),
                _MaximalRegisteredInfluence = 0UL,
                _ReinforcementSent = 0,
                _ResourceDepositAttackStatistics = new AttackStatistics(),
                _ResourceDepositDefenseStatistics = new DefenseStatistics(),
                _TotalAttackStatistics = new AttackStatistics(),
                _TotalDefenseStatistics = new DefenseStatistics(),
                _TotalAttackingEspionages = new EspionageStatistics(),
                _TotalDefenseEspionages = new EspionageStatistics(),
                _TotalMilitaryStatistics = new MilitaryStatistics(),
                _TradeConvoyStats = ResourceExchangeByKindStatisticList.GetEmptyInstance(),
                _TotalJointAttackDefensiveStatistics = new DefenseStatistics(),
                _TotalJointAttackOffensiveStatistics = new AttackStatistics()
            };
        }

        /// <summary>
        /// Adds a delta snapshot into this accumulated object field by field, and no field of this
        /// instance is reassigned. snapshot must be non-null, since its members are read without a
        /// check. A null trade convoy list inside it is skipped by
        /// ResourceExchangeByKindStatisticList, while how other nested nulls behave depends on the
        /// nested types.
        /// </summary>
        public void ApplyIncrementalSnapshot(MyAllianceStatistics snapshot)
        {
            _HelpStatistics.ApplyIncrementalSnapshot(snapshot.HelpStatistics);
            _TradeConvoyStats.ApplyIncrementalSnapshot(snapshot.TradeConvoyStats);
            // Reads the snapshot's private field rather than its property; the property only
            // returns the field, so the value is the same.
            _AllianceMatesReinforcementStatistics.ApplyIncrementalSnapshot(snapshot._AllianceMatesReinforcementStatistics);
            // The only scalar merged by plain addition; in C#'s default unchecked context, a sum
            // past int.MaxValue wraps to a negative number instead of throwing.
            _ReinforcementSent += snapshot._ReinforcementSent;
            _TotalAttackStatistics.ApplyIncrementalSnapshot(snapshot.TotalAttackStatistics);
            _TotalDefenseStatistics.ApplyIncrementalSnapshot(snapshot.TotalDefenseStatistics);
            _TotalJointAttackOffensiveStatistics.ApplyIncrementalSnapshot(snapshot.TotalJointAttackOffensiveStatistics);
            _TotalJointAttackDefensiveStatistics.ApplyIncrementalSnapshot(snapshot.TotalJointAttackDefensiveStatistics);
            _ResourceDepositAttackStatistics.ApplyIncrementalSnapshot(snapshot.ResourceDepositAttackStatistics);
            _ResourceDepositDefenseStatistics.ApplyIncrementalSnapshot(snapshot.ResourceDepositDefenseStatistics);
            _TotalAttackingEspionages.ApplyIncrementalSnapshot(snapshot.TotalAttackingEspionages);
            _TotalDefenseEspionages.ApplyIncrementalSnapshot(snapshot.TotalDefenseEspionages);
            _TotalMilitaryStatistics.ApplyIncrementalSnapshot(snapshot.TotalMilitaryStatistics);
        }
        /// <summary>
        /// Backing fields for the serialized properties; wire tags and XML element names come only
        /// from the attributes on the properties, not from these private names.
        /// </summary>
        private HelpStatistics _HelpStatistics;
        private ResourceExchangeByKindStatisticList _TradeConvoyStats;
        private ReinforcementsStatistics _AllianceMatesReinforcementStatistics;
        private int _ReinforcementSent;
        private ulong _MaximalRegisteredInfluence;
        private AttackStatistics _TotalAttackStatistics;
        private DefenseStatistics _TotalDefenseStatistics;
        private AttackStatistics _TotalJointAttackOffensiveStatistics;
        private DefenseStatistics _TotalJointAttackDefensiveStatistics;
        private AttackStatistics _ResourceDepositAttackStatistics;
        private DefenseStatistics _ResourceDepositDefenseStatistics;
        private EspionageStatistics _TotalAttackingEspionages;
        private EspionageStatistics _TotalDefenseEspionages;
        private MilitaryStatistics _TotalMilitaryStatistics;

        /// <summary>
        /// IsRequired = true makes protobuf-net write this member even when it holds its default
        /// value. Tag 1 identifies it on the wire, so changing a tag number breaks reading data
        /// that was serialized before the change.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"HelpStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("HelpStatistics", Order = 1)]
        public HelpStatistics HelpStatistics
        {
            get { return _HelpStatistics; }
            set { _HelpStatistics = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"TradeConvoyStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TradeConvoyStats", Order = 2)]
        public ResourceExchangeByKindStatisticList TradeConvoyStats
        {
            get { return _TradeConvoyStats; }
            set { _TradeConvoyStats = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"AllianceMatesReinforcementStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceMatesReinforcementStatistics", Order = 3)]
        public ReinforcementsStatistics AllianceMatesReinforcementStatistics
        {
            get { return _AllianceMatesReinforcementStatistics; }
            set { _AllianceMatesReinforcementStatistics = value; }
        }

        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so a negative value takes ten bytes on
        /// the wire, unlike ZigZag encoding.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"ReinforcementSent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("ReinforcementSent", Order = 4)]
        public int ReinforcementSent
        {
            get { return _ReinforcementSent; }
            set { _ReinforcementSent = value; }
        }

        /// <summary>
        /// For a ulong, TwosComplement is a standard unsigned varint, so small influence values
        /// take only a few bytes.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"MaximalRegisteredInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("MaximalRegisteredInfluence", Order = 5)]
        public ulong MaximalRegisteredInfluence
        {
            get { return _MaximalRegisteredInfluence; }
            set { _MaximalRegisteredInfluence = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"TotalAttackStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalAttackStatistics", Order = 6)]
        public AttackStatistics TotalAttackStatistics
        {
            get { return _TotalAttackStatistics; }
            set { _TotalAttackStatistics = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"TotalDefenseStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalDefenseStatistics", Order = 7)]
        public DefenseStatistics TotalDefenseStatistics
        {
            get { return _TotalDefenseStatistics; }
            set { _TotalDefenseStatistics = value; }
        }

        /// <summary>
        /// Tags 13 and 14 sit between tags 7 and 8 in the source. protobuf-net writes members in
        /// tag order and XmlSerializer follows the Order values, so both formats place these two
        /// after tag 12 whatever their position in the file.
        /// </summary>
        [ProtoMember(13, IsRequired = true, Name = @"TotalJointAttackOffensiveStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalJointAttackOffensiveStatistics", Order = 13)]
        public AttackStatistics TotalJointAttackOffensiveStatistics
        {
            get { return _TotalJointAttackOffensiveStatistics; }
            set { _TotalJointAttackOffensiveStatistics = value; }
        }

        [ProtoMember(14, IsRequired = true, Name = @"TotalJointAttackDefensiveStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalJointAttackDefensiveStatistics", Order = 14)]
        public DefenseStatistics TotalJointAttackDefensiveStatistics
        {
            get { return _TotalJointAttackDefensiveStatistics; }
            set { _TotalJointAttackDefensiveStatistics = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = @"ResourceDepositAttackStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ResourceDepositAttackStatistics", Order = 8)]
        public AttackStatistics ResourceDepositAttackStatistics
        {
            get { return _ResourceDepositAttackStatistics; }
            set { _ResourceDepositAttackStatistics = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"ResourceDepositDefenseStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ResourceDepositDefenseStatistics", Order = 9)]
        public DefenseStatistics ResourceDepositDefenseStatistics
        {
            get { return _ResourceDepositDefenseStatistics; }
            set { _ResourceDepositDefenseStatistics = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"TotalAttackingEspionages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalAttackingEspionages", Order = 10)]
        public EspionageStatistics TotalAttackingEspionages
        {
            get { return _TotalAttackingEspionages; }
            set { _TotalAttackingEspionages = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"TotalDefenseEspionages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalDefenseEspionages", Order = 11)]
        public EspionageStatistics TotalDefenseEspionages
        {
            get { return _TotalDefenseEspionages; }
            set { _TotalDefenseEspionages = value; }
        }

        [ProtoMember(12, IsRequired = true, Name = @"TotalMilitaryStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TotalMilitaryStatistics", Order = 12)]
        public MilitaryStatistics TotalMilitaryStatistics
        {
            get { return _TotalMilitaryStatistics; }
            set { _TotalMilitaryStatistics = value; }
        }
        #region Implementation of IExtensible

        /// <summary>
        /// Holds fields read during protobuf deserialization that this contract does not declare,
        /// so they survive a round trip. protobuf-net's Extensible helper creates the object
        /// lazily, and only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
