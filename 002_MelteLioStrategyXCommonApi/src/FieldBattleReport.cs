/*
 * Describes a battle over a resource deposit at a kingdom location, as a contract serialized by
 * protobuf-net and XmlSerializer with a fixed tag and XML order per member. Like the other report
 * types, it carries each side's identity and info twice: legacy UserId and UserReportInfo members
 * on low tags, and container members on tags 101 to 104. GetAttackerInfo and GetDefenderInfo try
 * the legacy info first and then the container. Outcome data is a BattleResult plus a required
 * survivor ArmyState, loss ArmyDelta and boost list per side. The type implements IBattleReport
 * but not ICityBattleReport and has no AttackerWon property.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
	[System.Serializable]
	[ProtoContract(Name="FieldBattleReport")]
	[XmlType(TypeName = "FieldBattleReport")]
	public class FieldBattleReport : IBattleReport, IExtensible {
		/// <summary>
		/// Returns _ObsoleteAttackerInfo when it is non-null, otherwise the container's
		/// UserReportInfo. A report with neither set throws NullReferenceException here.
		/// </summary>
		public UserReportInfo GetAttackerInfo() {
			return _ObsoleteAttackerInfo ?? _AttackerInfo.UserReportInfo;
		}

		/// <summary>
		/// Defender counterpart of GetAttackerInfo with the same order: tag 8 first, then tag 104.
		/// </summary>
		public UserReportInfo GetDefenderInfo() {
			return _ObsoleteDefenderInfo ?? _DefenderInfo.UserReportInfo;
		}

		private KingdomLocation _DepositLocation;
		/// <summary>
		/// The location and kind of the contested deposit are both required. DepositKind is an enum
		/// encoded with TwosComplement, meaning it is written as a plain varint of its integer
		/// value.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"DepositLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("DepositLocation", Order=1)]
		public KingdomLocation DepositLocation {
			get { return _DepositLocation; }
			set { _DepositLocation = value; }
		}

		private ResourceSpotKind _DepositKind;
		[ProtoMember(3, IsRequired = true, Name=@"DepositKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("DepositKind", Order=3)]
		public ResourceSpotKind DepositKind {
			get { return _DepositKind; }
			set { _DepositKind = value; }
		}

		private BattleResult _BattleResult;
		/// <summary>
		/// Tag 19 with Order 19 puts the result after the loss members (tags 13) and before the
		/// boosts (tags 23). XmlSerializer emits elements sorted by Order, and protobuf-net writes
		/// fields in tag order.
		/// </summary>
		[ProtoMember(19, IsRequired = true, Name=@"BattleResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[XmlElement("BattleResult", Order=19)]
		public BattleResult BattleResult {
			get { return _BattleResult; }
			set { _BattleResult = value; }
		}

		private UserId _ObsoleteAttacker = null;
		/// <summary>
		/// The legacy ids here use tags 2 and 6, not 4 and 5 as in EspionageReport. Tag numbers are
		/// specific to each type, and changing one breaks reading of data already stored under it.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "ObsoleteAttacker", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteAttacker", Order = 2)]
		public UserId ObsoleteAttacker {
			get { return _ObsoleteAttacker; }
			set { _ObsoleteAttacker = value; }
		}

		private ReportIdContainer _AttackerId = null;
		[ProtoMember(101, IsRequired = false, Name = "AttackerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("AttackerId", Order = 101)]
		public ReportIdContainer AttackerId {
			get { return _AttackerId; }
			set { _AttackerId = value; }
		}

		private UserId _ObsoleteDefender = null;
		[ProtoMember(6, IsRequired = false, Name = "ObsoleteDefender", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteDefender", Order = 6)]
		public UserId ObsoleteDefender {
			get { return _ObsoleteDefender; }
			set { _ObsoleteDefender = value; }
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
		/// <summary>
		/// The legacy info members are optional on tags 7 and 8. A report may therefore carry only
		/// AttackerInfo and DefenderInfo, and the getters then depend on those containers being
		/// non-null.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name = "ObsoleteAttackerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteAttackerInfo", Order = 7)]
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
		[ProtoMember(8, IsRequired = false, Name = "ObsoleteDefenderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteDefenderInfo", Order = 8)]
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

		private ArmyState _SurvivedAttackerArmy;
        /// <summary>
        /// Survivors and losses per side are required pairs on tags 10 to 13: an ArmyState for what
        /// remains and an ArmyDelta for what was lost.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"SurvivedAttackerArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("SurvivedAttackerArmy", Order = 10)]
        public ArmyState SurvivedAttackerArmy {
            get { return _SurvivedAttackerArmy; }
            set { _SurvivedAttackerArmy = value; }
        }

        private ArmyDelta _AttackerLosses;
        [ProtoMember(11, IsRequired = true, Name = @"AttackerLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AttackerLosses", Order = 11)]
        public ArmyDelta AttackerLosses {
            get { return _AttackerLosses; }
            set { _AttackerLosses = value; }
        }

        private ArmyState _SurvivedDefenderArmy;
        [ProtoMember(12, IsRequired = true, Name = @"SurvivedDefenderArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("SurvivedDefenderArmy", Order = 12)]
        public ArmyState SurvivedDefenderArmy {
            get { return _SurvivedDefenderArmy; }
            set { _SurvivedDefenderArmy = value; }
        }

        private ArmyDelta _DefenderLosses;
        [ProtoMember(13, IsRequired = true, Name = @"DefenderLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DefenderLosses", Order = 13)]
        public ArmyDelta DefenderLosses {
            get { return _DefenderLosses; }
            set { _DefenderLosses = value; }
        }

        private ExtendedBoostList _AttackerBoosts;
        /// <summary>
        /// Both boost lists are required here, whereas EspionageReport allows them to be null.
        /// </summary>
        [ProtoMember(23, IsRequired = true, Name = @"AttackerBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AttackerBoosts", Order=23)]
        public ExtendedBoostList AttackerBoosts {
            get { return _AttackerBoosts; }
            set { _AttackerBoosts = value; }
        }

        private ExtendedBoostList _DefenderBoosts;
        [ProtoMember(24, IsRequired = true, Name = @"DefenderBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DefenderBoosts", Order=24)]
        public ExtendedBoostList DefenderBoosts {
            get { return _DefenderBoosts; }
            set { _DefenderBoosts = value; }
        }
		/// <summary>
		/// Returns the lazily created store for unknown protobuf fields, which lets data written
		/// with extra tags round-trip through this type unchanged.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		private IExtension extensionObject;
	}
}
