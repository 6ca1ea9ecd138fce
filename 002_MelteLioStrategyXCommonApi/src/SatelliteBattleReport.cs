/*
 * Describes the outcome of a battle at a satellite: which satellite and where, the result, each
 * side's surviving army, losses and boosts, and who fought. Participant identity lives in optional
 * containers at tags 101 to 104. The other members are required and are written even when they
 * hold defaults. GetAttackerInfo and GetDefenderInfo read the participant summary out of those
 * containers, so a report needs them set before either getter is called.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"SatelliteBattleReport")]
    [XmlType(TypeName = "SatelliteBattleReport")]
    public class SatelliteBattleReport : IBattleReport, IExtensible
    {
        /// <summary>
        /// XmlSerializer writes elements in ascending Order. SatelliteLocation (1) comes first, the
        /// armies and losses (10 to 13) precede BattleResult (19), the boosts (23, 24) come next,
        /// and the containers (101 to 104) come last.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"SatelliteLocation", DataFormat = DataFormat.Default)]
        [XmlElement("SatelliteLocation", Order = 1)]
        public KingdomLocation SatelliteLocation { get; set; }
        [ProtoMember(2, IsRequired = true, Name = @"SatelliteLevel", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("SatelliteLevel", Order = 2)]
        public int SatelliteLevel { get; set; }
        [ProtoMember(3, IsRequired = true, Name = @"SatelliteId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("SatelliteId", Order = 3)]
        public int SatelliteId { get; set; }
        /// <summary>
        /// This enum is written with TwosComplement, as a plain varint of its numeric value, so
        /// renumbering BattleResult members changes the meaning of reports already stored.
        /// </summary>
        [ProtoMember(19, IsRequired = true, Name = @"BattleResult", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("BattleResult", Order = 19)]
        public BattleResult BattleResult { get; set; }

        /// <summary>
        /// Dereferences AttackerInfo with no null check. A report whose tag 103 was never set or
        /// read throws NullReferenceException here, and unlike SiegeBattleReport there is no older
        /// member to fall back on.
        /// </summary>
        public UserReportInfo GetAttackerInfo()
        {
            return AttackerInfo.UserReportInfo;
        }

        public UserReportInfo GetDefenderInfo()
        {
            return DefenderInfo.UserReportInfo;
        }

        /// <summary>
        /// IsRequired is false and the default is null, so protobuf-net leaves these members off
        /// the wire while they are null. Reports without them still read, and the property stays
        /// null.
        /// </summary>
        private ReportIdContainer _AttackerId = null;
        [ProtoMember(101, IsRequired = false, Name = @"AttackerId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportIdContainer))]
        [XmlElement("AttackerId", Order = 101)]
        public ReportIdContainer AttackerId
        {
            get { return _AttackerId; }
            set { _AttackerId = value; }
        }
        private ReportIdContainer _DefenderId = null;
        [ProtoMember(102, IsRequired = false, Name = @"DefenderId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportIdContainer))]
        [XmlElement("DefenderId", Order = 102)]
        public ReportIdContainer DefenderId
        {
            get { return _DefenderId; }
            set { _DefenderId = value; }
        }
        private ReportInfoContainer _AttackerInfo = null;
        [ProtoMember(103, IsRequired = false, Name = @"AttackerInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportInfoContainer))]
        [XmlElement("AttackerInfo", Order = 103)]
        public ReportInfoContainer AttackerInfo
        {
            get { return _AttackerInfo; }
            set { _AttackerInfo = value; }
        }
        private ReportInfoContainer _DefenderInfo = null;
        [ProtoMember(104, IsRequired = false, Name = @"DefenderInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportInfoContainer))]
        [XmlElement("DefenderInfo", Order = 104)]
        public ReportInfoContainer DefenderInfo
        {
            get { return _DefenderInfo; }
            set { _DefenderInfo = value; }
        }
        [ProtoMember(10, IsRequired = true, Name = @"SurvivedAttackerArmy", DataFormat = DataFormat.Default)]
        [XmlElement("SurvivedAttackerArmy", Order = 10)]
        public ArmyState SurvivedAttackerArmy { get; set; }
        [ProtoMember(11, IsRequired = true, Name = @"AttackerLosses", DataFormat = DataFormat.Default)]
        [XmlElement("AttackerLosses", Order = 11)]
        public ArmyDelta AttackerLosses { get; set; }
        [ProtoMember(12, IsRequired = true, Name = @"SurvivedDefenderArmy", DataFormat = DataFormat.Default)]
        [XmlElement("SurvivedDefenderArmy", Order = 12)]
        public ArmyState SurvivedDefenderArmy { get; set; }
        [ProtoMember(13, IsRequired = true, Name = @"DefenderLosses", DataFormat = DataFormat.Default)]
        [XmlElement("DefenderLosses", Order = 13)]
        public ArmyDelta DefenderLosses { get; set; }
        /// <summary>
        /// The boost lists are tags 23 and 24 here, while SiegeBattleReport uses 22 and 23 for
        /// members with the same names. Tags belong to each type, so code moving data between the
        /// two must match members by name, not by number.
        /// </summary>
        [ProtoMember(23, IsRequired = true, Name = @"AttackerBoosts", DataFormat = DataFormat.Default)]
        [XmlElement("AttackerBoosts", Order = 23)]
        public ExtendedBoostList AttackerBoosts { get; set; }
        [ProtoMember(24, IsRequired = true, Name = @"DefenderBoosts", DataFormat = DataFormat.Default)]
        [XmlElement("DefenderBoosts", Order = 24)]
        public ExtendedBoostList DefenderBoosts { get; set; }
        /// <summary>
        /// Keeps unknown fields read from the wire so they are written back on the next
        /// serialization. It is created only when requested with createIfMissing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
