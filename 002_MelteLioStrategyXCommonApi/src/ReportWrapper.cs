/*
 * Defines protobuf-net and XmlSerializer contracts for game reports. ReportWrapper carries a
 * timestamp, an integer kind and a set of nullable sub-report slots. ReportWrapperWithId pairs a
 * wrapper with a ulong id and a read flag, and AllianceMatesReports holds a list of those pairs.
 * WelcomeBackReport and ChatRoleBanReport are two of the payload types the wrapper can hold. In
 * every class the protobuf tag of a member equals its XML Order, so one object graph can be
 * written as binary protobuf or as XML. Each class implements IExtensible, so unknown fields
 * survive a read-and-write round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    // Этот оболочка используется для наполнения хранилищ репортов, а также для доставки репортов к клиентам:
    [ProtoContract(Name = "ReportWrapper")]
    [Serializable]
    [XmlType(TypeName = "ReportWrapper")]
    public class ReportWrapper : IExtensible
    {
        
        /// <summary>
        /// Held as a raw long, and this class does no DateTime conversion on it. It is declared
        /// first but has tag and XML order 7, so both serializers write it after the members
        /// numbered 1 to 5.
        /// </summary>
        private long _UtcTicks;
        /// <summary>
        /// IsRequired makes protobuf-net write the field even when the value is 0. TwosComplement
        /// encodes it as a plain varint, so 1 takes one byte, while a negative value such as -1 is
        /// sign-extended and takes ten bytes.
        /// </summary>
        [ProtoMember(7, IsRequired = true, Name = @"UtcTicks", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("UtcTicks", Order = 7)]
        public long UtcTicks
        {
            get { return _UtcTicks; }
            set { _UtcTicks = value; }
        }
        
        /// <summary>
        /// The kind is a bare int, and the wrapper does not compare it with the slot that is
        /// filled. The two stay consistent only through the code that builds the wrapper.
        /// </summary>
        private int _ReportKind;
        /// <summary>
        /// Required like UtcTicks, so a kind of 0 is still written. A negative kind costs ten bytes
        /// on the wire under TwosComplement.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ReportKind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("ReportKind", Order = 1)]
        public int ReportKind
        {
            get { return _ReportKind; }
            set { _ReportKind = value; }
        }

        /// <summary>
        /// Each sub-report slot starts null. protobuf-net skips a null member, and
        /// DefaultValue(null) lets XmlSerializer omit it too, so the output holds only the slots
        /// that were set.
        /// </summary>
        private FieldBattleReport _FieldBattleReport = null;
        /// <summary>
        /// Members are found on the wire by tag, not by name or type. Changing a tag makes existing
        /// data land in the wrong slot or in the extension object. A new slot needs a tag that no
        /// other member of this class uses.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"FieldBattleReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(FieldBattleReport))]
        [XmlElement("FieldBattleReport", Order = 3)]
        public FieldBattleReport FieldBattleReport
        {
            get { return _FieldBattleReport; }
            set { _FieldBattleReport = value; }
        }

        /// <summary>
        /// Every sub-report slot has IsRequired false, unlike UtcTicks and ReportKind. A reader
        /// therefore cannot assume that any particular slot is present after deserialization.
        /// </summary>
        private SiegeBattleReport _SiegeBattleReport = null;
        [ProtoMember(4, IsRequired = false, Name = @"SiegeBattleReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SiegeBattleReport))]
        [XmlElement("SiegeBattleReport", Order = 4)]
        public SiegeBattleReport SiegeBattleReport
        {
            get { return _SiegeBattleReport; }
            set { _SiegeBattleReport = value; }
        }

        private MonsterBattleReport _MonsterBattleReport = null;
        [ProtoMember(5, IsRequired = false, Name = @"MonsterBattleReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(MonsterBattleReport))]
        [XmlElement("MonsterBattleReport", Order = 5)]
        public MonsterBattleReport MonsterBattleReport
        {
            get { return _MonsterBattleReport; }
            set { _MonsterBattleReport = value; }
        }

        /// <summary>
        /// Nothing stops several slots from being set at once. Both serializers write every slot
        /// that is not null, and a reader gets all of them back.
        /// </summary>
        private ReinforcementReport _ReinforcementReport = null;
        [ProtoMember(8, IsRequired = false, Name = @"ReinforcementReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReinforcementReport))]
        [XmlElement("ReinforcementReport", Order = 8)]
        public ReinforcementReport ReinforcementReport
        {
            get { return _ReinforcementReport; }
            set { _ReinforcementReport = value; }
        }

        private ResourceYieldReport _ResourceYieldReport = null;
        [ProtoMember(10, IsRequired = false, Name = @"ResourceYieldReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ResourceYieldReport))]
        [XmlElement("ResourceYieldReport", Order = 10)]
        public ResourceYieldReport ResourceYieldReport
        {
            get { return _ResourceYieldReport; }
            set { _ResourceYieldReport = value; }
        }

        private TradeConvoyReport _TradeConvoyReport = null;
        [ProtoMember(11, IsRequired = false, Name = @"TradeConvoyReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(TradeConvoyReport))]
        [XmlElement("TradeConvoyReport", Order = 11)]
        public TradeConvoyReport TradeConvoyReport
        {
            get { return _TradeConvoyReport; }
            set { _TradeConvoyReport = value; }
        }

        /// <summary>
        /// The element name PurposeMismatchReport differs from the type name
        /// MarchPurposeMismatchReport. Both attributes give the name as an explicit string, so
        /// renaming the property or the type leaves the XML element name and the protobuf tag
        /// unchanged, while editing the string changes the XML.
        /// </summary>
        private MarchPurposeMismatchReport _PurposeMismatchReport = null;
        [ProtoMember(12, IsRequired = false, Name = @"PurposeMismatchReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(MarchPurposeMismatchReport))]
        [XmlElement("PurposeMismatchReport", Order = 12)]
        public MarchPurposeMismatchReport PurposeMismatchReport
        {
            get { return _PurposeMismatchReport; }
            set { _PurposeMismatchReport = value; }
        }

        private EspionageReport _EspionageReport = null;
        [ProtoMember(13, IsRequired = false, Name = @"EspionageReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(EspionageReport))]
        [XmlElement("EspionageReport", Order = 13)]
        public EspionageReport EspionageReport
        {
            get { return _EspionageReport; }
            set { _EspionageReport = value; }
        }

        /// <summary>
        /// Tag 14 holds a JointAttackReport, and tag 38 holds the same type. Code that receives one
        /// can tell the two cases apart only by which property is set, not by the payload type.
        /// </summary>
        private JointAttackReport _JointAttackReport = null;
        [ProtoMember(14, IsRequired = false, Name = @"JointAttackReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(JointAttackReport))]
        [XmlElement("JointAttackReport", Order = 14)]
        public JointAttackReport JointAttackReport
        {
            get { return _JointAttackReport; }
            set { _JointAttackReport = value; }
        }

        private LadderEventGoalReport _LadderEventReport = null;
        [ProtoMember(15, IsRequired = false, Name = @"LadderEventReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(LadderEventGoalReport))]
        [XmlElement("LadderEventReport", Order = 15)]
        public LadderEventGoalReport LadderEventReport
        {
            get { return _LadderEventReport; }
            set { _LadderEventReport = value; }
        }

        private LadderEventWinReport _LadderWinReport = null;
        [ProtoMember(16, IsRequired = false, Name = @"LadderWinReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(LadderEventWinReport))]
        [XmlElement("LadderWinReport", Order = 16)]
        public LadderEventWinReport LadderWinReport
        {
            get { return _LadderWinReport; }
            set { _LadderWinReport = value; }
        }

        private AllianceInvitationReport _AllianceInvitationReport = null;
        [ProtoMember(17, IsRequired = false, Name = @"AllianceInvitationReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceInvitationReport))]
        [XmlElement("AllianceInvitationReport", Order = 17)]
        public AllianceInvitationReport AllianceInvitationReport
        {
            get { return _AllianceInvitationReport; }
            set { _AllianceInvitationReport = value; }
        }

        private AllianceJoinedReport _AllianceJoinedReport = null;
        [ProtoMember(18, IsRequired = false, Name = @"AllianceJoinedReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceJoinedReport))]
        [XmlElement("AllianceJoinedReport", Order = 18)]
        public AllianceJoinedReport AllianceJoinedReport
        {
            get { return _AllianceJoinedReport; }
            set { _AllianceJoinedReport = value; }
        }

        private AllianceMembersMessageReport _AllianceMembersMessageReport = null;
        [ProtoMember(19, IsRequired = false, Name = @"AllianceMembersMessageReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceMembersMessageReport))]
        [XmlElement("AllianceMembersMessageReport", Order = 19)]
        public AllianceMembersMessageReport AllianceMembersMessageReport
        {
            get { return _AllianceMembersMessageReport; }
            set { _AllianceMembersMessageReport = value; }
        }

        private AllianceWallMessageReport _AllianceWallMessageReport = null;
        [ProtoMember(20, IsRequired = false, Name = @"AllianceWallMessageReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceWallMessageReport))]
        [XmlElement("AllianceWallMessageReport", Order = 20)]
        public AllianceWallMessageReport AllianceWallMessageReport
        {
            get { return _AllianceWallMessageReport; }
            set { _AllianceWallMessageReport = value; }
        }

        private AllianceRankChangedReport _AllianceRankChangedReport = null;
        [ProtoMember(21, IsRequired = false, Name = @"AllianceRankChangedReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceRankChangedReport))]
        [XmlElement("AllianceRankChangedReport", Order = 21)]
        public AllianceRankChangedReport AllianceRankChangedReport
        {
            get { return _AllianceRankChangedReport; }
            set { _AllianceRankChangedReport = value; }
        }

        private AllianceDisbandReport _AllianceDisbandReport = null;
        [ProtoMember(22, IsRequired = false, Name = @"AllianceDisbandReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceDisbandReport))]
        [XmlElement("AllianceDisbandReport", Order = 22)]
        public AllianceDisbandReport AllianceDisbandReport
        {
            get { return _AllianceDisbandReport; }
            set { _AllianceDisbandReport = value; }
        }

        private AllianceLeftReport _AllianceLeftReport = null;
        [ProtoMember(23, IsRequired = false, Name = @"AllianceLeftReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceLeftReport))]
        [XmlElement("AllianceLeftReport", Order = 23)]
        public AllianceLeftReport AllianceLeftReport
        {
            get { return _AllianceLeftReport; }
            set { _AllianceLeftReport = value; }
        }

        private AllianceChiefChangedReport _AllianceChiefChangedReport = null;
        [ProtoMember(24, IsRequired = false, Name = @"AllianceChiefChangedReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceChiefChangedReport))]
        [XmlElement("AllianceChiefChangedReport", Order = 24)]
        public AllianceChiefChangedReport AllianceChiefChangedReport
        {
            get { return _AllianceChiefChangedReport; }
            set { _AllianceChiefChangedReport = value; }
        }

        private AllianceExpelledFromReport _AllianceExpelledFromReport = null;
        [ProtoMember(25, IsRequired = false, Name = @"AllianceExpelledFromReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceExpelledFromReport))]
        [XmlElement("AllianceExpelledFromReport", Order = 25)]
        public AllianceExpelledFromReport AllianceExpelledFromReport
        {
            get { return _AllianceExpelledFromReport; }
            set { _AllianceExpelledFromReport = value; }
        }

        private AllianceMembershipChangeReportForChief _AllianceMembershipChangeReportForChief = null;
        [ProtoMember(26, IsRequired = false, Name = @"AllianceMembershipChangeReportForChief", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceMembershipChangeReportForChief))]
        [XmlElement("AllianceMembershipChangeReportForChief", Order = 26)]
        public AllianceMembershipChangeReportForChief AllianceMembershipChangeReportForChief
        {
            get { return _AllianceMembershipChangeReportForChief; }
            set { _AllianceMembershipChangeReportForChief = value; }
        }

        private AllianceHallOwnerChangedReport _AllianceHallOwnerChangedReport = null;
        [ProtoMember(27, IsRequired = false, Name = @"AllianceHallOwnerChangedReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceHallOwnerChangedReport))]
        [XmlElement("AllianceHallOwnerChangedReport", Order = 27)]
        public AllianceHallOwnerChangedReport AllianceHallOwnerChangedReport
        {
            get { return _AllianceHallOwnerChangedReport; }
            set { _AllianceHallOwnerChangedReport = value; }
        }

        private NPCSiegeBattleReport _NPCSiegeReport = null;
        [ProtoMember(28, IsRequired = false, Name = @"NPCSiegeReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(NPCSiegeBattleReport))]
        [XmlElement("NPCSiegeReport", Order = 28)]
        public NPCSiegeBattleReport NPCSiegeReport
        {
            get { return _NPCSiegeReport; }
            set { _NPCSiegeReport = value; }
        }

        private NPCEspionageBattleReport _NPCEspionageReport = null;
        [ProtoMember(29, IsRequired = false, Name = @"NPCEspionageReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(NPCEspionageBattleReport))]
        [XmlElement("NPCEspionageReport", Order = 29)]
        public NPCEspionageBattleReport NPCEspionageReport
        {
            get { return _NPCEspionageReport; }
            set { _NPCEspionageReport = value; }
        }

        private SatelliteBrokeFreeReport _SatelliteBrokeFreeReport = null;
        [ProtoMember(30, IsRequired = false, Name = @"SatelliteBrokeFreeReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SatelliteBrokeFreeReport))]
        [XmlElement("SatelliteBrokeFreeReport", Order = 30)]
        public SatelliteBrokeFreeReport SatelliteBrokeFreeReport
        {
            get { return _SatelliteBrokeFreeReport; }
            set { _SatelliteBrokeFreeReport = value; }
        }

        private SatelliteCapturedByEnemyReport _SatelliteCapturedByEnemyReport = null;
        [ProtoMember(31, IsRequired = false, Name = @"SatelliteCapturedByEnemyReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SatelliteCapturedByEnemyReport))]
        [XmlElement("SatelliteCapturedByEnemyReport", Order = 31)]
        public SatelliteCapturedByEnemyReport SatelliteCapturedByEnemyReport
        {
            get { return _SatelliteCapturedByEnemyReport; }
            set { _SatelliteCapturedByEnemyReport = value; }
        }

        private SatelliteCapturedReport _SatelliteCapturedReport = null;
        [ProtoMember(32, IsRequired = false, Name = @"SatelliteCapturedReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SatelliteCapturedReport))]
        [XmlElement("SatelliteCapturedReport", Order = 32)]
        public SatelliteCapturedReport SatelliteCapturedReport
        {
            get { return _SatelliteCapturedReport; }
            set { _SatelliteCapturedReport = value; }
        }

        /// <summary>
        /// The property BattleForSatelliteSiegeCampReport holds a SatelliteBattleReport. Code that
        /// looks for this report by its type must use this property name, because no slot here is
        /// named after the type.
        /// </summary>
        private SatelliteBattleReport _BattleForSatelliteSiegeCampReport = null;
        [ProtoMember(33, IsRequired = false, Name = @"BattleForSatelliteSiegeCampReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(SatelliteBattleReport))]
        [XmlElement("BattleForSatelliteSiegeCampReport", Order = 33)]
        public SatelliteBattleReport BattleForSatelliteSiegeCampReport
        {
            get { return _BattleForSatelliteSiegeCampReport; }
            set { _BattleForSatelliteSiegeCampReport = value; }
        }

        private RuinSiegeBattleReport _RuinSiegeBattleReport = null;
        [ProtoMember(34, IsRequired = false, Name = @"RuinSiegeBattleReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(RuinSiegeBattleReport))]
        [XmlElement("RuinSiegeBattleReport", Order = 34)]
        public RuinSiegeBattleReport RuinSiegeBattleReport
        {
            get { return _RuinSiegeBattleReport; }
            set { _RuinSiegeBattleReport = value; }
        }

        private RuinEspionageBattleReport _RuinEspionageReport = null;
        [ProtoMember(35, IsRequired = false, Name = @"RuinEspionageReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(RuinEspionageBattleReport))]
        [XmlElement("RuinEspionageReport", Order = 35)]
        public RuinEspionageBattleReport RuinEspionageReport
        {
            get { return _RuinEspionageReport; }
            set { _RuinEspionageReport = value; }
        }

        /// <summary>
        /// The types for this slot and the next are declared later in this file. Changing their
        /// members changes what this wrapper writes for these two slots.
        /// </summary>
        private WelcomeBackReport _WelcomeBackReport = null;
        [ProtoMember(36, IsRequired = false, Name = @"WelcomeBackReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(WelcomeBackReport))]
        [XmlElement("WelcomeBackReport", Order = 36)]
        public WelcomeBackReport WelcomeBackReport
        {
            get { return _WelcomeBackReport; }
            set { _WelcomeBackReport = value; }
        }

        private ChatRoleBanReport _ChatRoleBanReport = null;
        [ProtoMember(37, IsRequired = false, Name = @"ChatRoleBanReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ChatRoleBanReport))]
        [XmlElement("ChatRoleBanReport", Order = 37)]
        public ChatRoleBanReport ChatRoleBanReport
        {
            get { return _ChatRoleBanReport; }
            set { _ChatRoleBanReport = value; }
        }

        /// <summary>
        /// Same type as the slot at tag 14. The separate tag keeps the two kinds of report distinct
        /// after deserialization.
        /// </summary>
        private JointAttackReport _NpcCitadelJointAttackReport = null;
        [ProtoMember(38, IsRequired = false, Name = @"NpcCitadelJointAttackReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(JointAttackReport))]
        [XmlElement("NpcCitadelJointAttackReport", Order = 38)]
        public JointAttackReport NpcCitadelJointAttackReport
        {
            get { return _NpcCitadelJointAttackReport; }
            set { _NpcCitadelJointAttackReport = value; }
        }

        /// <summary>
        /// Shares RuinSiegeBattleReport with tag 34. As with the joint-attack pair, only the tag
        /// tells the two apart.
        /// </summary>
        private RuinSiegeBattleReport _NpcRuinSiegeReport = null;
        [ProtoMember(39, IsRequired = false, Name = @"NpcRuinSiegeReport", DataFormat = DataFormat.Default)]
        [DefaultValue(default(RuinSiegeBattleReport))]
        [XmlElement("NpcRuinSiegeReport", Order = 39)]
        public RuinSiegeBattleReport NpcRuinSiegeReport
        {
            get { return _NpcRuinSiegeReport; }
            set { _NpcRuinSiegeReport = value; }
        }

        /// <summary>
        /// Starts null and is created on demand by Extensible.GetExtensionObject. While reading,
        /// protobuf-net stores fields with unrecognised tags here and writes them back on
        /// serialization. Data written with extra tags therefore survives when this class re-saves
        /// a report.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it can be reached only through IExtensible. When
        /// createIfMissing is false it returns the current field, which is null if no unknown
        /// fields were read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Nests a ReportWrapper as a length-prefixed submessage under tag 1, next to an id and a read
    /// flag. A single report in a collection can then be identified and marked.
    /// </summary>
    [ProtoContract(Name="ReportWrapperWithId")]
    [Serializable]
    [XmlType(TypeName = "ReportWrapperWithId")]
    public class ReportWrapperWithId : IExtensible
    {

        /// <summary>
        /// Starts null, and this class never creates a ReportWrapper. A new instance carries no
        /// report until one is assigned.
        /// </summary>
        private ReportWrapper _Report;
        [ProtoMember(1, IsRequired = true, Name = @"Report", DataFormat = DataFormat.Default)]
        [XmlElement("Report", Order = 1)]
        public ReportWrapper Report
        {
            get { return _Report; }
            set { _Report = value; }
        }
        
        /// <summary>
        /// A ulong under TwosComplement is written as an unsigned varint. Ids up to 127 take one
        /// byte, and ids of 2^63 or more take ten bytes.
        /// </summary>
        private ulong _ReportId;
        [ProtoMember(2, IsRequired = true, Name = @"ReportId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("ReportId", Order = 2)]
        public ulong ReportId
        {
            get { return _ReportId; }
            set { _ReportId = value; }
        }

        /// <summary>
        /// Required, so false is written explicitly instead of being left out, and a reader always
        /// finds the flag.
        /// </summary>
        private bool _IsRead;
        [ProtoMember(3, IsRequired = true, Name = @"IsRead", DataFormat = DataFormat.Default)]
        [XmlElement("IsRead", Order = 3)]
        public bool IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name="AllianceMatesReports")]
    [Serializable]
    [XmlType(TypeName = "AllianceMatesReports")]
    public class AllianceMatesReports : IExtensible
    {

        /// <summary>
        /// Starts as an empty list, so a message with no Reports entries decodes to an empty list
        /// rather than null. protobuf-net adds decoded items to the list already present, and an
        /// empty list writes nothing.
        /// </summary>
        private List<ReportWrapperWithId> _Reports = new List<ReportWrapperWithId>();
        /// <summary>
        /// XmlElement on a list makes XmlSerializer write each item as its own Reports element
        /// directly under the parent, with no wrapping array element.
        /// </summary>
        [ProtoMember(1, Name = @"Reports", DataFormat = DataFormat.Default)]
        [XmlElement("Reports", Order = 1)]
        public List<ReportWrapperWithId> Reports
        {
            get { return _Reports; }
            set { _Reports = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name="WelcomeBackReport")]
    [Serializable]
    [XmlType(TypeName = "WelcomeBackReport")]
    public class WelcomeBackReport : IExtensible
    {

        /// <summary>
        /// A null loot bag is left out of both protobuf and XML output, so a reader gets null back,
        /// not an empty bag.
        /// </summary>
        private LootBag _ReceivedLoot = null;
        [ProtoMember(1, IsRequired = false, Name = @"ReceivedLoot", DataFormat = DataFormat.Default)]
        [DefaultValue(default(LootBag))]
        [XmlElement("ReceivedLoot", Order = 1)]
        public LootBag ReceivedLoot
        {
            get { return _ReceivedLoot; }
            set { _ReceivedLoot = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name="ChatRoleBanReport")]
    [Serializable]
    [XmlType(TypeName = "ChatRoleBanReport")]
    public class ChatRoleBanReport : IExtensible
    {
        /// <summary>
        /// Required long under TwosComplement, so 0 is written explicitly. This class stores the
        /// value without converting or checking it.
        /// </summary>
        private long _RevertTime;
        [ProtoMember(1, IsRequired = true, Name = @"RevertTime", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("RevertTime", Order = 1)]
        public long RevertTime
        {
            get { return _RevertTime; }
            set { _RevertTime = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
