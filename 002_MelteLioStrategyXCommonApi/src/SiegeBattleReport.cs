/*
 * Records the outcome of an attack on a city: the result, the stolen loot, each side's army,
 * losses and boosts, and who fought. Participant data exists in two forms: older direct members at
 * tags 2, 6, 7 and 8, and container members at tags 101 to 104. All of them are optional, so a
 * stored report may carry either form. GetAttackerInfo and GetDefenderInfo prefer the older info
 * member and fall back to the container, and AttackerWon is derived from BattleResult.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"SiegeBattleReport")]
    [XmlType(TypeName = "SiegeBattleReport")]
    public class SiegeBattleReport : IBattleReport, ICityBattleReport, IExtensible
    {
        /// <summary>
        /// Tag 19 is declared first, but declaration order has no effect on either format.
        /// XmlSerializer writes it after the losses (10 to 13) and before the boosts (22, 23).
        /// </summary>
        [ProtoMember(19, IsRequired = true, Name = @"BattleResult", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("BattleResult", Order = 19)]
        public BattleResult BattleResult { get; set; }
        [ProtoMember(1, IsRequired = true, Name = @"StolenLoot", DataFormat = DataFormat.Default)]
        [XmlElement("StolenLoot", Order = 1)]
        public LootBag StolenLoot { get; set; }
        /// <summary>
        /// The older id members hold a UserId and stay off the wire while null. A report built with
        /// only AttackerId set therefore carries no tag 2.
        /// </summary>
        private UserId _ObsoleteAttackerId = null;
        [ProtoMember(2, IsRequired = false, Name = @"ObsoleteAttackerId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserId))]
        [XmlElement("ObsoleteAttackerId", Order = 2)]
        public UserId ObsoleteAttackerId
        {
            get { return _ObsoleteAttackerId; }
            set { _ObsoleteAttackerId = value; }
        }
        private ReportIdContainer _AttackerId = null;
        [ProtoMember(101, IsRequired = false, Name = @"AttackerId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportIdContainer))]
        [XmlElement("AttackerId", Order = 101)]
        public ReportIdContainer AttackerId
        {
            get { return _AttackerId; }
            set { _AttackerId = value; }
        }
        private UserId _ObsoleteDefenderId = null;
        [ProtoMember(6, IsRequired = false, Name = @"ObsoleteDefenderId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserId))]
        [XmlElement("ObsoleteDefenderId", Order = 6)]
        public UserId ObsoleteDefenderId
        {
            get { return _ObsoleteDefenderId; }
            set { _ObsoleteDefenderId = value; }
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
        /// <summary>
        /// GetAttackerInfo reads this first. Whenever it is non-null, that method never reads
        /// AttackerInfo.
        /// </summary>
        private UserReportInfo _ObsoleteAttackerInfo = null;
        [ProtoMember(7, IsRequired = false, Name = @"ObsoleteAttackerInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserReportInfo))]
        [XmlElement("ObsoleteAttackerInfo", Order = 7)]
        public UserReportInfo ObsoleteAttackerInfo
        {
            get { return _ObsoleteAttackerInfo; }
            set { _ObsoleteAttackerInfo = value; }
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
        private UserReportInfo _ObsoleteDefenderInfo = null;
        [ProtoMember(8, IsRequired = false, Name = @"ObsoleteDefenderInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserReportInfo))]
        [XmlElement("ObsoleteDefenderInfo", Order = 8)]
        public UserReportInfo ObsoleteDefenderInfo
        {
            get { return _ObsoleteDefenderInfo; }
            set { _ObsoleteDefenderInfo = value; }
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
        /// Tags 22 and 23 are bound to these members. Giving either number to another member would
        /// make stored reports read into the wrong field.
        /// </summary>
        [ProtoMember(22, IsRequired = true, Name = @"AttackerBoosts", DataFormat = DataFormat.Default)]
        [XmlElement("AttackerBoosts", Order = 22)]
        public ExtendedBoostList AttackerBoosts { get; set; }
        [ProtoMember(23, IsRequired = true, Name = @"DefenderBoosts", DataFormat = DataFormat.Default)]
        [XmlElement("DefenderBoosts", Order = 23)]
        public ExtendedBoostList DefenderBoosts { get; set; }
        /// <summary>
        /// Keeps unknown wire fields so they survive a read and a rewrite. It is created only when
        /// requested with createIfMissing.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// For example, a report read with tag 7 set returns that UserReportInfo even when tag 103
        /// is also present. With tag 7 absent and AttackerInfo null, the fallback dereferences null
        /// and throws NullReferenceException.
        /// </summary>
        public UserReportInfo GetAttackerInfo()
        {
            return ObsoleteAttackerInfo ?? AttackerInfo.UserReportInfo;
        }

        /// <summary>
        /// The defender follows the same rule: tag 8 is used first, then
        /// DefenderInfo.UserReportInfo, which throws when DefenderInfo is null.
        /// </summary>
        public UserReportInfo GetDefenderInfo()
        {
            return ObsoleteDefenderInfo ?? DefenderInfo.UserReportInfo;
        }

        /// <summary>
        /// It is computed and get-only, so neither serializer stores it. It reflects the current
        /// BattleResult each time it is read.
        /// </summary>
        public bool AttackerWon
        {
            get { return BattleResult == BattleResult.AttackerWon; }
        }
    }
}
