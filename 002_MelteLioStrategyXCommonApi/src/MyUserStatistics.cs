/*
 * Holds one user's accumulated statistics as a protobuf-net and XML serializable message, grouping
 * influence, resource, trade convoy, military, attack, defense, espionage, reinforcement and
 * per-troop-kind data. InitEmpty builds an instance with every nested object present.
 * GetShortStatistics derives a smaller UserProfileStatistics from part of that data. Unlike
 * MyAllianceStatistics in this namespace, this class has no method that merges snapshots.
 */
using ProtoBuf;
using System.Xml.Serialization;
using System;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [XmlType(TypeName = "MyUserStatistics")]
    [ProtoContract(Name = "MyUserStatistics")]
    public class MyUserStatistics : IExtensible
    {
        private ulong _MaximumInfluence;
        private ResourceStatisticsList _ResourceStats;
        private ResourceExchangeByKindStatisticList _TradeConvoyStats;
        private MilitaryStatistics _MilitaryStats;
        private AttackStatistics _AttackStats;
        private DefenseStatistics _DefenseStats;
        private EspionageStatistics _AttackEspionageStats;
        private EspionageStatistics _DefenseEspionageStats;
        private ReinforcementsStatistics _ReinforcementsStats;
        private TroopByKindStatisticsList _TroopsByKindStats;

        /// <summary>
        /// Sets all nine nested statistics objects through their property setters. The list-shaped
        /// ones come from their GetEmptyInstance factories, so every ResourceChangeType, every
        /// element of ItemIds.Resources and every CombatUnitKind except UnknownType already has an
        /// entry. MaximumInfluence is not assigned and keeps the ulong default of 0.
        /// </summary>
        public static MyUserStatistics InitEmpty()
        {
            return new MyUserStatistics()
            {
                TroopsByKindStats = TroopByKindStatisticsList.GetEmptyInstance(),
                ResourceStats = ResourceStatisticsList.GetEmptyInstance(),
                AttackEspionageStats = new EspionageStatistics(),
                DefenseEspionageStats = new EspionageStatistics(),
                AttackStats = new AttackStatistics(),
                TradeConvoyStats = ResourceExchangeByKindStatisticList.GetEmptyInstance(),
                ReinforcementsStats = new ReinforcementsStatistics(),
                DefenseStats = new DefenseStatistics(),
                MilitaryStats = new MilitaryStatistics()
            };
        }

        /// <summary>
        /// Builds a profile summary holding only influence, military, attack and defense figures
        /// plus a compressed resource view; espionage, reinforcement and per-troop-kind data are
        /// left out. The three nested statistics objects pass through OurSerializer.DeepClone
        /// instead of being assigned directly. The trade convoy and resource lists are handed to
        /// the CompressedResourceStatistics constructor as they are.
        /// </summary>
        public UserProfileStatistics GetShortStatistics()
        {
            return new UserProfileStatistics()
            {
                MaximalRegisteredInfluence = _MaximumInfluence,
                MilitaryStatistics = OurSerializer.DeepClone(_MilitaryStats),
                TotalAttackStatistics = OurSerializer.DeepClone(_AttackStats),
                TotalDefenseStatistics = OurSerializer.DeepClone(_DefenseStats),
                CompressedResourceStatistics = new CompressedResourceStatistics(_TradeConvoyStats,_ResourceStats)
            };
        }

        /// <summary>
        /// Tags here run 1, 2 and then 4 to 11 with no tag 3, and the XML Order values follow the
        /// same numbers. Any new member needs a tag and an Order value not already used in this
        /// class.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"MaximumInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("MaximumInfluence", Order = 1)]
        public ulong MaximumInfluence
        {
            get { return _MaximumInfluence; }
            set { _MaximumInfluence = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"ResourceStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ResourceStats", Order = 2)]
        public ResourceStatisticsList ResourceStats
        {
            get { return _ResourceStats; }
            set { _ResourceStats = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"TradeConvoyStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TradeConvoyStats", Order = 4)]
        public ResourceExchangeByKindStatisticList TradeConvoyStats
        {
            get { return _TradeConvoyStats; }
            set { _TradeConvoyStats = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"MilitaryStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("MilitaryStats", Order = 5)]
        public MilitaryStatistics MilitaryStats
        {
            get { return _MilitaryStats; }
            set { _MilitaryStats = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"AttackStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AttackStats", Order = 6)]
        public AttackStatistics AttackStats
        {
            get { return _AttackStats; }
            set { _AttackStats = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"DefenseStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DefenseStats", Order = 7)]
        public DefenseStatistics DefenseStats
        {
            get { return _DefenseStats; }
            set { _DefenseStats = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = @"AttackEspionageStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AttackEspionageStats", Order = 8)]
        public EspionageStatistics AttackEspionageStats
        {
            get { return _AttackEspionageStats; }
            set { _AttackEspionageStats = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"DefenseEspionageStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DefenseEspionageStats", Order = 9)]
        public EspionageStatistics DefenseEspionageStats
        {
            get { return _DefenseEspionageStats; }
            set { _DefenseEspionageStats = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = @"ReinforcementsStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("ReinforcementsStats", Order = 10)]
        public ReinforcementsStatistics ReinforcementsStats
        {
            get { return _ReinforcementsStats; }
            set { _ReinforcementsStats = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = @"TroopsByKindStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("TroopsByKindStats", Order = 11)]
        public TroopByKindStatisticsList TroopsByKindStats
        {
            get { return _TroopsByKindStats; }
            set { _TroopsByKindStats = value; }
        }
        #region Implementation of IExtensible

        /// <summary>
        /// Keeps protobuf fields this contract does not declare, so deserializing and then
        /// serializing again preserves them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
