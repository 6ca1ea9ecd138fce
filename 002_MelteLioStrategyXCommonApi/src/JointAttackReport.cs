/*
 * Reports a combined attack against a single defender, as a contract read and written by both
 * protobuf-net and XmlSerializer with fixed tags and XML order. As in the other report types,
 * identity and info appear as legacy members on low tags and as container members on tags 101 to
 * 104, with GetAttackerInfo and GetDefenderInfo preferring the legacy info. AttackerWon is derived
 * from BattleResult and is not serialized. The attacking side is summarised by one total survivor
 * ArmyState, one total loss ArmyDelta and an AttackersAmount count, while the defender has its own
 * survivor and loss pair.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api {
	[System.Serializable]
	[ProtoContract(Name="JointAttackReport")]
	[XmlType(TypeName = "JointAttackReport")]
	public class JointAttackReport : IBattleReport, ICityBattleReport, IExtensible {
		/// <summary>
		/// Returns tag 2 when it is set, otherwise the UserReportInfo inside the tag 103 container.
		/// It throws NullReferenceException if both are null.
		/// </summary>
		public UserReportInfo GetAttackerInfo() {
			return _ObsoleteAttackerInfo ?? _AttackerInfo.UserReportInfo;
		}

		/// <summary>
		/// Same rule for the defender, reading tag 3 first and then the tag 104 container.
		/// </summary>
		public UserReportInfo GetDefenderInfo() {
			return _ObsoleteDefenderInfo ?? _DefenderInfo.UserReportInfo;
		}

		/// <summary>
		/// True only when BattleResult equals BattleResult.AttackerWon; every other enum value
		/// gives false. Because it is get-only and has no ProtoMember, it is never written by
		/// either serializer.
		/// </summary>
		public bool AttackerWon { get { return _BattleResult == BattleResult.AttackerWon; } }

        private BattleResult _BattleResult;
		/// <summary>
		/// TwosComplement writes the enum as a plain varint. As tag 1 it is also the first field
		/// protobuf-net writes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"BattleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("BattleResult", Order=1)]
		public BattleResult BattleResult {
			get { return _BattleResult; }
			set { _BattleResult = value; }
		}

		private UserId _ObsoleteAttackerId = null;
		/// <summary>
		/// The legacy ids in this type use tags 13 and 14, numbered after the boosts. They must
		/// keep these numbers to stay readable from existing data.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name = "ObsoleteAttackerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteAttackerId", Order = 13)]
		public UserId ObsoleteAttackerId {
			get { return _ObsoleteAttackerId; }
			set { _ObsoleteAttackerId = value; }
		}

		private ReportIdContainer _AttackerId = null;
		[ProtoMember(101, IsRequired = false, Name = "AttackerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("AttackerId", Order = 101)]
		public ReportIdContainer AttackerId {
			get { return _AttackerId; }
			set { _AttackerId = value; }
		}

		private UserId _ObsoleteDefenderId = null;
		[ProtoMember(14, IsRequired = false, Name = "ObsoleteDefenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteDefenderId", Order = 14)]
		public UserId ObsoleteDefenderId {
			get { return _ObsoleteDefenderId; }
			set { _ObsoleteDefenderId = value; }
		}

		private ReportIdContainer _DefenderId = null;
		[ProtoMember(102, IsRequired = false, Name = "DefenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("DefenderId", Order = 102)]
		public ReportIdContainer DefenderId {
			get { return _DefenderId; }
			set { _DefenderId = value; }
		}

		private UserReportInfo _ObsoleteAttackerInfo = null;
		[ProtoMember(2, IsRequired = false, Name = "ObsoleteAttackerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteAttackerInfo", Order = 2)]
		public UserReportInfo ObsoleteAttackerInfo {
			get { return _ObsoleteAttackerInfo; }
			set { _ObsoleteAttackerInfo = value; }
		}

		private ReportInfoContainer _AttackerInfo = null;
		[ProtoMember(103, IsRequired = false, Name = "AttackerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("AttackerInfo", Order = 103)]
		public ReportInfoContainer AttackerInfo {
			get { return _AttackerInfo; }
			set { _AttackerInfo = value; }
		}

		private UserReportInfo _ObsoleteDefenderInfo = null;
		[ProtoMember(3, IsRequired = false, Name = "ObsoleteDefenderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteDefenderInfo", Order = 3)]
		public UserReportInfo ObsoleteDefenderInfo {
			get { return _ObsoleteDefenderInfo; }
			set { _ObsoleteDefenderInfo = value; }
		}

		private ReportInfoContainer _DefenderInfo = null;
		[ProtoMember(104, IsRequired = false, Name = "DefenderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("DefenderInfo", Order = 104)]
		public ReportInfoContainer DefenderInfo {
			get { return _DefenderInfo; }
			set { _DefenderInfo = value; }
		}

		private ArmyState _TotalSurvivedAttackerArmy;
		/// <summary>
		/// The attacker side is summed into one ArmyState and one ArmyDelta on tags 4 and 5, while
		/// the defender keeps its own pair on tags 6 and 7.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name=@"TotalSurvivedAttackerArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("TotalSurvivedAttackerArmy", Order=4)]
		public ArmyState TotalSurvivedAttackerArmy {
			get { return _TotalSurvivedAttackerArmy; }
			set { _TotalSurvivedAttackerArmy = value; }
		}

		private ArmyDelta _TotalAttackerLosses;
		[ProtoMember(5, IsRequired = true, Name=@"TotalAttackerLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("TotalAttackerLosses", Order=5)]
		public ArmyDelta TotalAttackerLosses {
			get { return _TotalAttackerLosses; }
			set { _TotalAttackerLosses = value; }
		}

		private ArmyState _SurvivedDefenderArmy;
		[ProtoMember(6, IsRequired = true, Name=@"SurvivedDefenderArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("SurvivedDefenderArmy", Order=6)]
		public ArmyState SurvivedDefenderArmy {
			get { return _SurvivedDefenderArmy; }
			set { _SurvivedDefenderArmy = value; }
		}

		private ArmyDelta _DefenderLosses;
		[ProtoMember(7, IsRequired = true, Name=@"DefenderLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("DefenderLosses", Order=7)]
		public ArmyDelta DefenderLosses {
			get { return _DefenderLosses; }
			set { _DefenderLosses = value; }
		}

		private int _AttackersAmount;
		/// <summary>
		/// Required count encoded as a TwosComplement varint; a negative value would take ten bytes
		/// on the wire.
		/// </summary>
		[ProtoMember(10, IsRequired = true, Name=@"AttackersAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("AttackersAmount", Order=10)]
		public int AttackersAmount {
			get { return _AttackersAmount; }
			set { _AttackersAmount = value; }
		}

		private ExtendedBoostList _AttackerBoosts;
		/// <summary>
		/// Both boost lists are required on tags 11 and 12, unlike the optional boosts in
		/// EspionageReport.
		/// </summary>
		[ProtoMember(11, IsRequired = true, Name=@"AttackerBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("AttackerBoosts", Order=11)]
		public ExtendedBoostList AttackerBoosts {
			get { return _AttackerBoosts; }
			set { _AttackerBoosts = value; }
		}

		private ExtendedBoostList _DefenderBoosts;
		[ProtoMember(12, IsRequired = true, Name=@"DefenderBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("DefenderBoosts", Order=12)]
		public ExtendedBoostList DefenderBoosts {
			get { return _DefenderBoosts; }
			set { _DefenderBoosts = value; }
		}
		/// <summary>
		/// protobuf-net keeps unrecognised fields in extensionObject, created only when
		/// createIfMissing is true, so they are written back when the report is serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		private IExtension extensionObject;
	}
}
