/*
 * Records the outcome of an espionage action between two players as a data contract that both
 * protobuf-net and XmlSerializer read and write, with each member holding a fixed tag number and a
 * matching XML order. Identity and profile data for each side exist twice: older UserId and
 * UserReportInfo members on low tags, and ReportIdContainer and ReportInfoContainer members on
 * tags 101 to 104. GetAttackerInfo and GetDefenderInfo prefer the older info and fall back to the
 * container. AttackerWon simply mirrors Succeeded. Surviving spies and losses per side are
 * required, while boosts, defender resources and defender army are optional and left out when
 * null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api {
	[System.Serializable]
	[ProtoContract(Name="EspionageReport")]
	[XmlType(TypeName = "EspionageReport")]
	public class EspionageReport : IBattleReport, ICityBattleReport, IExtensible {
		/// <summary>
		/// Returns ObsoleteAttackerInfo when it is set, and otherwise reads UserReportInfo from the
		/// AttackerInfo container. If both are null, the member access throws
		/// NullReferenceException, so every report needs at least one of the two filled.
		/// </summary>
		public UserReportInfo GetAttackerInfo() {
			return _ObsoleteAttackerInfo ?? AttackerInfo.UserReportInfo;
		}

		/// <summary>
		/// Uses the same fallback for the defender but reads the _DefenderInfo field directly. A
		/// report with tag 3 set returns that value even if tag 104 is also present. A report with
		/// only tag 104 returns the container's UserReportInfo.
		/// </summary>
		public UserReportInfo GetDefenderInfo() {
			return _ObsoleteDefenderInfo ?? _DefenderInfo.UserReportInfo;
		}

		/// <summary>
		/// A get-only view of _Succeeded that has no ProtoMember, so it is never serialized on its
		/// own. XmlSerializer also skips it because it has no setter.
		/// </summary>
		public bool AttackerWon { get { return _Succeeded; } }

		private bool _Succeeded;
		/// <summary>
		/// IsRequired makes protobuf-net write the flag even when it is false, so a failed attempt
		/// still appears as tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"Succeeded", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("Succeeded", Order=1)]
		public bool Succeeded {
			get { return _Succeeded; }
			set { _Succeeded = value; }
		}

		private UserId _ObsoleteAttackerId = null;
		/// <summary>
		/// Tag 4 and its container counterpart on tag 101 are independent members. Nothing here
		/// copies one into the other. DefaultValue(null) lets both serializers omit whichever one
		/// is unset.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = "ObsoleteAttackerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteAttackerId", Order = 4)]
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
		[ProtoMember(5, IsRequired = false, Name = "ObsoleteDefenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("ObsoleteDefenderId", Order = 5)]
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

		private UserReportInfo _ObsoleteAttackerInfo;
		/// <summary>
		/// This is the only legacy member marked required. It is still nullable, and a non-null
		/// value here takes priority over AttackerInfo in GetAttackerInfo.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"ObsoleteAttackerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[XmlElement("ObsoleteAttackerInfo", Order=2)]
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

		private ArmyState _SurvivedAttackerSpies;
        /// <summary>
        /// Tags 10 to 13 give each side's outcome as a pair: survivors as an ArmyState and losses
        /// as an ArmyDelta. All four are required.
        /// </summary>
        [ProtoMember(10, IsRequired = true, Name = @"SurvivedAttackerSpies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("SurvivedAttackerSpies", Order = 10)]
        public ArmyState SurvivedAttackerSpies {
            get { return _SurvivedAttackerSpies; }
            set { _SurvivedAttackerSpies = value; }
        }

        private ArmyDelta _AttackerLosses;
        [ProtoMember(11, IsRequired = true, Name = @"AttackerLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AttackerLosses", Order = 11)]
        public ArmyDelta AttackerLosses {
            get { return _AttackerLosses; }
            set { _AttackerLosses = value; }
        }

        private ArmyState _SurvivedDefenderSpies;
        [ProtoMember(12, IsRequired = true, Name = @"SurvivedDefenderSpies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("SurvivedDefenderSpies", Order = 12)]
        public ArmyState SurvivedDefenderSpies {
            get { return _SurvivedDefenderSpies; }
            set { _SurvivedDefenderSpies = value; }
        }

        private ArmyDelta _DefenderLosses;
        [ProtoMember(13, IsRequired = true, Name = @"DefenderLosses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("DefenderLosses", Order = 13)]
        public ArmyDelta DefenderLosses {
            get { return _DefenderLosses; }
            set { _DefenderLosses = value; }
        }

        private ExtendedBoostList _AttackerBoosts = null;
        /// <summary>
        /// Boost lists are optional in this type, unlike the required boost lists of the other
        /// report types, so readers must handle null.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name = @"AttackerBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("AttackerBoosts", Order=23)]
        public ExtendedBoostList AttackerBoosts {
            get { return _AttackerBoosts; }
            set { _AttackerBoosts = value; }
        }

        private ExtendedBoostList _DefenderBoosts = null;
        [ProtoMember(24, IsRequired = false, Name = @"DefenderBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("DefenderBoosts", Order=24)]
        public ExtendedBoostList DefenderBoosts {
            get { return _DefenderBoosts; }
            set { _DefenderBoosts = value; }
        }

		private LootBag _DefenderResources = null;
		/// <summary>
		/// Tags 25 and 26 describe the defender's resources and army. They stay null when a report
		/// does not include them and are then omitted from both encodings.
		/// </summary>
		[ProtoMember(25, IsRequired = false, Name = @"DefenderResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("DefenderResources", Order = 25)]
		public LootBag DefenderResources
		{
			get { return _DefenderResources; }
			set { _DefenderResources = value; }
		}
		private ArmyState _DefenderArmy = null;
		[ProtoMember(26, IsRequired = false, Name = @"DefenderArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		[XmlElement("DefenderArmy", Order = 26)]
		public ArmyState DefenderArmy
		{
			get { return _DefenderArmy; }
			set { _DefenderArmy = value; }
		}

		/// <summary>
		/// Explicit IExtensible implementation. protobuf-net keeps fields it does not recognise in
		/// extensionObject, creating it lazily only when createIfMissing is true, so those fields
		/// are written back on the next serialize.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
		private IExtension extensionObject;
	}
}
