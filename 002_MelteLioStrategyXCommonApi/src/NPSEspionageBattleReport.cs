/*
 * Defines four battle-report message types for fights against NPC targets and ruins, each in an
 * espionage and a siege variant, and each serializable by both XmlSerializer and protobuf-net.
 * Every class implements IBattleReport the same way: attacker details come from the AttackerInfo
 * container, and the defender is reported as null. Each member's protobuf tag equals its XML
 * Order, so one number fixes both the wire field and the XML element sequence. The espionage
 * variants track spies and add an optional defender snapshot, while the siege variants track whole
 * armies. A per-instance extension object keeps protobuf fields this code does not know about, so
 * they survive a read followed by a write.
 */
using System; 
using System.ComponentModel; 
using System.Xml.Serialization; 

using ProtoBuf; 



namespace MelteLio.StrategyX.Common.Api {
    /// <summary>
    /// Espionage report against an NPC. Because XML Order follows the tag numbers, elements are
    /// written in this sequence: StolenLoot (1), NPCType (2), spy and loss members (10 to 13),
    /// BattleResult (19), AttackerBoosts (22), NPCLocation (23), NPCLevel (24), the optional
    /// DefenderResources (25) and DefenderArmy (26), then AttackerId (101) and AttackerInfo (103).
    /// XmlSerializer requires Order on every element once any member has one, so a new member added
    /// without Order makes serializer construction throw.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="NPCEspionageBattleReport")]
    [ProtoContract(Name="NPCEspionageBattleReport")]
    public class NPCEspionageBattleReport : global::ProtoBuf.IExtensible, IBattleReport {
        /// <summary>
        /// Reads the user details straight out of the AttackerInfo container. AttackerInfo defaults
        /// to null, so it must be set, by a setter or by deserialization, before this is called;
        /// otherwise the member access throws NullReferenceException.
        /// </summary>
        public UserReportInfo GetAttackerInfo() {
            return _AttackerInfo.UserReportInfo;
        }
        
        /// <summary>
        /// Always returns null, so any IBattleReport consumer must handle a missing defender user
        /// for this report type.
        /// </summary>
        public UserReportInfo GetDefenderInfo() {
            return null;
        }
        
        private BattleResult _BattleResult;
        /// <summary>
        /// Tag 19 is written as a plain varint because of TwosComplement. IsRequired makes
        /// protobuf-net emit the field even when it holds the default value, rather than leaving it
        /// out.
        /// </summary>
        [XmlElement("BattleResult", Order=19)]
        [ProtoMember(19, IsRequired=true, Name="BattleResult", DataFormat=DataFormat.TwosComplement)]
        public BattleResult BattleResult {
            get {
                return this._BattleResult;
            }
            set {
                this._BattleResult = value;
            }
        }
        
        private int _NPCType;
        /// <summary>
        /// Plain int with TwosComplement. Small non-negative values take one or two bytes on the
        /// wire, but any negative value takes ten bytes, because the 32-bit value is sign-extended
        /// to 64 bits before varint encoding.
        /// </summary>
        [XmlElement("NPCType", Order=2)]
        [ProtoMember(2, IsRequired=true, Name="NPCType", DataFormat=DataFormat.TwosComplement)]
        public int NPCType {
            get {
                return this._NPCType;
            }
            set {
                this._NPCType = value;
            }
        }
        private LootBag _StolenLoot;
        /// <summary>
        /// Nested message at tag 1, the lowest number here, so it is the first element in the XML
        /// output. The same tag number is used for StolenLoot in the other report classes that have
        /// this member.
        /// </summary>
        [XmlElement("StolenLoot", Order=1)]
        [ProtoMember(1, IsRequired=true, Name="StolenLoot", DataFormat=DataFormat.Default)]
        public LootBag StolenLoot {
            get {
                return this._StolenLoot;
            }
            set {
                this._StolenLoot = value;
            }
        }
        /// <summary>
        /// Optional field with no initializer beyond null. Together with DefaultValue(null) and
        /// IsRequired=false, a null value is left out of both the XML and the protobuf output.
        /// </summary>
        private ReportIdContainer _AttackerId = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerId", Order=101)]
        [ProtoMember(101, IsRequired=false, Name="AttackerId", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportIdContainer AttackerId {
            get {
                return this._AttackerId;
            }
            set {
                this._AttackerId = value;
            }
        }
        /// <summary>
        /// Backing store read by GetAttackerInfo. When a protobuf payload lacks tag 103,
        /// deserialization leaves this field null.
        /// </summary>
        private ReportInfoContainer _AttackerInfo = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerInfo", Order=103)]
        [ProtoMember(103, IsRequired=false, Name="AttackerInfo", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportInfoContainer AttackerInfo {
            get {
                return this._AttackerInfo;
            }
            set {
                this._AttackerInfo = value;
            }
        }
        private ArmyState _SurvivedAttackerSpies;
        /// <summary>
        /// Snapshot of the attacker's remaining spies at tag 10, stored as an ArmyState. The losses
        /// at tag 11 are a separate ArmyDelta, and nothing in this class keeps the two consistent
        /// with each other.
        /// </summary>
        [XmlElement("SurvivedAttackerSpies", Order=10)]
        [ProtoMember(10, IsRequired=true, Name="SurvivedAttackerSpies", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedAttackerSpies {
            get {
                return this._SurvivedAttackerSpies;
            }
            set {
                this._SurvivedAttackerSpies = value;
            }
        }
        private ArmyDelta _AttackerLosses;
        [XmlElement("AttackerLosses", Order=11)]
        [ProtoMember(11, IsRequired=true, Name="AttackerLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta AttackerLosses {
            get {
                return this._AttackerLosses;
            }
            set {
                this._AttackerLosses = value;
            }
        }
        /// <summary>
        /// Defender-side pair at tags 12 and 13, mirroring the attacker pair at 10 and 11. The same
        /// numbering is kept across all four report classes.
        /// </summary>
        private ArmyState _SurvivedDefenderSpies;
        [XmlElement("SurvivedDefenderSpies", Order=12)]
        [ProtoMember(12, IsRequired=true, Name="SurvivedDefenderSpies", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedDefenderSpies {
            get {
                return this._SurvivedDefenderSpies;
            }
            set {
                this._SurvivedDefenderSpies = value;
            }
        }
        private ArmyDelta _DefenderLosses;
        [XmlElement("DefenderLosses", Order=13)]
        [ProtoMember(13, IsRequired=true, Name="DefenderLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta DefenderLosses {
            get {
                return this._DefenderLosses;
            }
            set {
                this._DefenderLosses = value;
            }
        }
        private ExtendedBoostList _AttackerBoosts;
        /// <summary>
        /// Boost list at tag 22, sent as a nested message. Only the attacker has a boost member in
        /// this class.
        /// </summary>
        [XmlElement("AttackerBoosts", Order=22)]
        [ProtoMember(22, IsRequired=true, Name="AttackerBoosts", DataFormat=DataFormat.Default)]
        public ExtendedBoostList AttackerBoosts {
            get {
                return this._AttackerBoosts;
            }
            set {
                this._AttackerBoosts = value;
            }
        }
        /// <summary>
        /// Optional defender snapshot at tag 25. It stays null unless set, and when null it is
        /// omitted on the wire and in XML.
        /// </summary>
        private LootBag _DefenderResources = null;
        
        [DefaultValue(null)]
        [XmlElement("DefenderResources", Order=25)]
        [ProtoMember(25, IsRequired=false, Name="DefenderResources", DataFormat=DataFormat.Default)]
        public LootBag DefenderResources {
            get {
                return this._DefenderResources;
            }
            set {
                this._DefenderResources = value;
            }
        }
        /// <summary>
        /// Second optional defender snapshot at tag 26. It follows the same null-means-absent rule
        /// as DefenderResources.
        /// </summary>
        private ArmyState _DefenderArmy = null;
        
        [DefaultValue(null)]
        [XmlElement("DefenderArmy", Order=26)]
        [ProtoMember(26, IsRequired=false, Name="DefenderArmy", DataFormat=DataFormat.Default)]
        public ArmyState DefenderArmy {
            get {
                return this._DefenderArmy;
            }
            set {
                this._DefenderArmy = value;
            }
        }
        /// <summary>
        /// Position of the NPC target at tag 23, written as a nested message.
        /// </summary>
        private KingdomLocation _NPCLocation;
        [XmlElement("NPCLocation", Order=23)]
        [ProtoMember(23, IsRequired=true, Name="NPCLocation", DataFormat=DataFormat.Default)]
        public KingdomLocation NPCLocation {
            get {
                return this._NPCLocation;
            }
            set {
                this._NPCLocation = value;
            }
        }
        /// <summary>
        /// NPC level at tag 24, encoded like NPCType. Its XML Order of 24 places it after
        /// NPCLocation and before the optional defender members.
        /// </summary>
        private int _NPCLevel;
        [XmlElement("NPCLevel", Order=24)]
        [ProtoMember(24, IsRequired=true, Name="NPCLevel", DataFormat=DataFormat.TwosComplement)]
        public int NPCLevel {
            get {
                return this._NPCLevel;
            }
            set {
                this._NPCLevel = value;
            }
        }
        /// <summary>
        /// Created lazily. It stays null until protobuf-net asks for it with createIfMissing set,
        /// which happens when an unknown field must be stored during a read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it can be called only through an IExtensible
        /// reference. It delegates to Extensible.GetExtensionObject, which can assign
        /// this.extensionObject through the ref parameter.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Siege report against an NPC. It has the same NPC members as the espionage report but no
    /// optional defender snapshot (tags 25 and 26 are unused here). Its survivor members hold whole
    /// armies rather than spies.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="NPCSiegeBattleReport")]
    [ProtoContract(Name="NPCSiegeBattleReport")]
    public class NPCSiegeBattleReport : global::ProtoBuf.IExtensible, IBattleReport {
        /// <summary>
        /// Has the same precondition as the other reports: AttackerInfo must be non-null, or
        /// dereferencing it throws.
        /// </summary>
        public UserReportInfo GetAttackerInfo() {
            return _AttackerInfo.UserReportInfo;
        }
        
        /// <summary>
        /// Returns null in every case, so no defender user is exposed.
        /// </summary>
        public UserReportInfo GetDefenderInfo() {
            return null;
        }
        
        /// <summary>
        /// Tag 19 again. Because IsRequired is set, the field is written even when it holds the
        /// default value.
        /// </summary>
        private BattleResult _BattleResult;
        [XmlElement("BattleResult", Order=19)]
        [ProtoMember(19, IsRequired=true, Name="BattleResult", DataFormat=DataFormat.TwosComplement)]
        public BattleResult BattleResult {
            get {
                return this._BattleResult;
            }
            set {
                this._BattleResult = value;
            }
        }
        
        /// <summary>
        /// NPCType at tag 2, the same tag and encoding as in the espionage report.
        /// </summary>
        private int _NPCType;
        [XmlElement("NPCType", Order=2)]
        [ProtoMember(2, IsRequired=true, Name="NPCType", DataFormat=DataFormat.TwosComplement)]
        public int NPCType {
            get {
                return this._NPCType;
            }
            set {
                this._NPCType = value;
            }
        }
        /// <summary>
        /// StolenLoot at tag 1 is required here, so the XML output starts with this element.
        /// </summary>
        private LootBag _StolenLoot;
        [XmlElement("StolenLoot", Order=1)]
        [ProtoMember(1, IsRequired=true, Name="StolenLoot", DataFormat=DataFormat.Default)]
        public LootBag StolenLoot {
            get {
                return this._StolenLoot;
            }
            set {
                this._StolenLoot = value;
            }
        }
        /// <summary>
        /// Omitted from both formats while null. It shares tag 101 with the other three classes.
        /// </summary>
        private ReportIdContainer _AttackerId = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerId", Order=101)]
        [ProtoMember(101, IsRequired=false, Name="AttackerId", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportIdContainer AttackerId {
            get {
                return this._AttackerId;
            }
            set {
                this._AttackerId = value;
            }
        }
        /// <summary>
        /// Read by GetAttackerInfo above. It is null until assigned.
        /// </summary>
        private ReportInfoContainer _AttackerInfo = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerInfo", Order=103)]
        [ProtoMember(103, IsRequired=false, Name="AttackerInfo", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportInfoContainer AttackerInfo {
            get {
                return this._AttackerInfo;
            }
            set {
                this._AttackerInfo = value;
            }
        }
        /// <summary>
        /// Reuses tag 10, which the espionage classes use for spies. protobuf decodes by tag, so a
        /// payload read into the wrong one of these classes would map field 10 onto this member
        /// without any error.
        /// </summary>
        private ArmyState _SurvivedAttackerArmy;
        [XmlElement("SurvivedAttackerArmy", Order=10)]
        [ProtoMember(10, IsRequired=true, Name="SurvivedAttackerArmy", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedAttackerArmy {
            get {
                return this._SurvivedAttackerArmy;
            }
            set {
                this._SurvivedAttackerArmy = value;
            }
        }
        /// <summary>
        /// Losses at tag 11 are stored as an ArmyDelta, alongside the ArmyState survivors at tag
        /// 10.
        /// </summary>
        private ArmyDelta _AttackerLosses;
        [XmlElement("AttackerLosses", Order=11)]
        [ProtoMember(11, IsRequired=true, Name="AttackerLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta AttackerLosses {
            get {
                return this._AttackerLosses;
            }
            set {
                this._AttackerLosses = value;
            }
        }
        /// <summary>
        /// Defender survivors at tag 12. The same tag holds SurvivedDefenderSpies in the espionage
        /// classes.
        /// </summary>
        private ArmyState _SurvivedDefenderArmy;
        [XmlElement("SurvivedDefenderArmy", Order=12)]
        [ProtoMember(12, IsRequired=true, Name="SurvivedDefenderArmy", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedDefenderArmy {
            get {
                return this._SurvivedDefenderArmy;
            }
            set {
                this._SurvivedDefenderArmy = value;
            }
        }
        /// <summary>
        /// Defender losses at tag 13, written as a nested ArmyDelta.
        /// </summary>
        private ArmyDelta _DefenderLosses;
        [XmlElement("DefenderLosses", Order=13)]
        [ProtoMember(13, IsRequired=true, Name="DefenderLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta DefenderLosses {
            get {
                return this._DefenderLosses;
            }
            set {
                this._DefenderLosses = value;
            }
        }
        /// <summary>
        /// Attacker boosts at tag 22, required in every report class.
        /// </summary>
        private ExtendedBoostList _AttackerBoosts;
        [XmlElement("AttackerBoosts", Order=22)]
        [ProtoMember(22, IsRequired=true, Name="AttackerBoosts", DataFormat=DataFormat.Default)]
        public ExtendedBoostList AttackerBoosts {
            get {
                return this._AttackerBoosts;
            }
            set {
                this._AttackerBoosts = value;
            }
        }
        /// <summary>
        /// NPC location at tag 23, the same number as NPCLocation in the espionage report.
        /// </summary>
        private KingdomLocation _NPCLocation;
        [XmlElement("NPCLocation", Order=23)]
        [ProtoMember(23, IsRequired=true, Name="NPCLocation", DataFormat=DataFormat.Default)]
        public KingdomLocation NPCLocation {
            get {
                return this._NPCLocation;
            }
            set {
                this._NPCLocation = value;
            }
        }
        /// <summary>
        /// NPC level at tag 24, the highest tag in this class below the AttackerId and AttackerInfo
        /// tags.
        /// </summary>
        private int _NPCLevel;
        [XmlElement("NPCLevel", Order=24)]
        [ProtoMember(24, IsRequired=true, Name="NPCLevel", DataFormat=DataFormat.TwosComplement)]
        public int NPCLevel {
            get {
                return this._NPCLevel;
            }
            set {
                this._NPCLevel = value;
            }
        }
        /// <summary>
        /// Holds unknown protobuf fields for this instance. It is filled lazily, in the same way as
        /// in the other report classes.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Reached only through an IExtensible reference. It passes the field by ref so the helper
        /// can create and store the extension on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Espionage report against a ruin. It has no StolenLoot and no NPCType, so its XML starts at
    /// the spy members (tag 10). It keeps the optional defender snapshot at 25 and 26, which pushes
    /// RuinName up to tag 27.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="RuinEspionageBattleReport")]
    [ProtoContract(Name="RuinEspionageBattleReport")]
    public class RuinEspionageBattleReport : global::ProtoBuf.IExtensible, IBattleReport {
        /// <summary>
        /// Depends on AttackerInfo being non-null. If AttackerInfo is null, the call throws instead
        /// of returning null.
        /// </summary>
        public UserReportInfo GetAttackerInfo() {
            return _AttackerInfo.UserReportInfo;
        }
        
        /// <summary>
        /// Returns null unconditionally, as in every class in this set.
        /// </summary>
        public UserReportInfo GetDefenderInfo() {
            return null;
        }
        
        /// <summary>
        /// Tag 19 is varint-encoded, and IsRequired means it is written even when it holds the
        /// default value.
        /// </summary>
        private BattleResult _BattleResult;
        [XmlElement("BattleResult", Order=19)]
        [ProtoMember(19, IsRequired=true, Name="BattleResult", DataFormat=DataFormat.TwosComplement)]
        public BattleResult BattleResult {
            get {
                return this._BattleResult;
            }
            set {
                this._BattleResult = value;
            }
        }
        /// <summary>
        /// Optional identifier container at tag 101. While null it is omitted from both formats.
        /// </summary>
        private ReportIdContainer _AttackerId = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerId", Order=101)]
        [ProtoMember(101, IsRequired=false, Name="AttackerId", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportIdContainer AttackerId {
            get {
                return this._AttackerId;
            }
            set {
                this._AttackerId = value;
            }
        }
        /// <summary>
        /// Source for GetAttackerInfo. A payload without tag 103 leaves it null.
        /// </summary>
        private ReportInfoContainer _AttackerInfo = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerInfo", Order=103)]
        [ProtoMember(103, IsRequired=false, Name="AttackerInfo", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportInfoContainer AttackerInfo {
            get {
                return this._AttackerInfo;
            }
            set {
                this._AttackerInfo = value;
            }
        }
        /// <summary>
        /// Surviving attacker spies at tag 10, the same tag and type as in the NPC espionage
        /// report.
        /// </summary>
        private ArmyState _SurvivedAttackerSpies;
        [XmlElement("SurvivedAttackerSpies", Order=10)]
        [ProtoMember(10, IsRequired=true, Name="SurvivedAttackerSpies", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedAttackerSpies {
            get {
                return this._SurvivedAttackerSpies;
            }
            set {
                this._SurvivedAttackerSpies = value;
            }
        }
        /// <summary>
        /// Attacker losses at tag 11, kept separately from the survivor snapshot.
        /// </summary>
        private ArmyDelta _AttackerLosses;
        [XmlElement("AttackerLosses", Order=11)]
        [ProtoMember(11, IsRequired=true, Name="AttackerLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta AttackerLosses {
            get {
                return this._AttackerLosses;
            }
            set {
                this._AttackerLosses = value;
            }
        }
        /// <summary>
        /// Surviving defender spies at tag 12.
        /// </summary>
        private ArmyState _SurvivedDefenderSpies;
        [XmlElement("SurvivedDefenderSpies", Order=12)]
        [ProtoMember(12, IsRequired=true, Name="SurvivedDefenderSpies", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedDefenderSpies {
            get {
                return this._SurvivedDefenderSpies;
            }
            set {
                this._SurvivedDefenderSpies = value;
            }
        }
        /// <summary>
        /// Defender losses at tag 13.
        /// </summary>
        private ArmyDelta _DefenderLosses;
        [XmlElement("DefenderLosses", Order=13)]
        [ProtoMember(13, IsRequired=true, Name="DefenderLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta DefenderLosses {
            get {
                return this._DefenderLosses;
            }
            set {
                this._DefenderLosses = value;
            }
        }
        /// <summary>
        /// Attacker boosts at tag 22, written as a nested message.
        /// </summary>
        private ExtendedBoostList _AttackerBoosts;
        [XmlElement("AttackerBoosts", Order=22)]
        [ProtoMember(22, IsRequired=true, Name="AttackerBoosts", DataFormat=DataFormat.Default)]
        public ExtendedBoostList AttackerBoosts {
            get {
                return this._AttackerBoosts;
            }
            set {
                this._AttackerBoosts = value;
            }
        }
        /// <summary>
        /// Optional at tag 25 and omitted while null. In RuinSiegeBattleReport, tag 25 carries
        /// RuinName instead, so the two ruin types do not share that field number.
        /// </summary>
        private LootBag _DefenderResources = null;
        
        [DefaultValue(null)]
        [XmlElement("DefenderResources", Order=25)]
        [ProtoMember(25, IsRequired=false, Name="DefenderResources", DataFormat=DataFormat.Default)]
        public LootBag DefenderResources {
            get {
                return this._DefenderResources;
            }
            set {
                this._DefenderResources = value;
            }
        }
        /// <summary>
        /// Optional defender army at tag 26. It is null unless assigned, and absent from output
        /// when null.
        /// </summary>
        private ArmyState _DefenderArmy = null;
        
        [DefaultValue(null)]
        [XmlElement("DefenderArmy", Order=26)]
        [ProtoMember(26, IsRequired=false, Name="DefenderArmy", DataFormat=DataFormat.Default)]
        public ArmyState DefenderArmy {
            get {
                return this._DefenderArmy;
            }
            set {
                this._DefenderArmy = value;
            }
        }
        /// <summary>
        /// Ruin position at tag 23, in the slot that NPCLocation uses in the NPC reports.
        /// </summary>
        private KingdomLocation _RuinLocation;
        [XmlElement("RuinLocation", Order=23)]
        [ProtoMember(23, IsRequired=true, Name="RuinLocation", DataFormat=DataFormat.Default)]
        public KingdomLocation RuinLocation {
            get {
                return this._RuinLocation;
            }
            set {
                this._RuinLocation = value;
            }
        }
        /// <summary>
        /// Ruin level at tag 24. Negative values cost ten bytes on the wire under TwosComplement.
        /// </summary>
        private int _RuinLevel;
        [XmlElement("RuinLevel", Order=24)]
        [ProtoMember(24, IsRequired=true, Name="RuinLevel", DataFormat=DataFormat.TwosComplement)]
        public int RuinLevel {
            get {
                return this._RuinLevel;
            }
            set {
                this._RuinLevel = value;
            }
        }
        /// <summary>
        /// String at tag 27, with IsRequired set. XML Order 27 places it after DefenderArmy (26)
        /// and before AttackerId (101).
        /// </summary>
        private string _RuinName;
        [XmlElement("RuinName", Order=27)]
        [ProtoMember(27, IsRequired=true, Name="RuinName", DataFormat=DataFormat.Default)]
        public string RuinName {
            get {
                return this._RuinName;
            }
            set {
                this._RuinName = value;
            }
        }
        /// <summary>
        /// Stores unknown protobuf fields lazily, so a read-then-write round trip keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member that delegates to the protobuf-net helper through a ref to
        /// the field above.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Siege report against a ruin. It keeps StolenLoot at tag 1 but has no NPCType and no optional
    /// defender snapshot. This frees tag 25, which this class uses for RuinName.
    /// </summary>
    [Serializable()]
    [XmlType(TypeName="RuinSiegeBattleReport")]
    [ProtoContract(Name="RuinSiegeBattleReport")]
    public class RuinSiegeBattleReport : global::ProtoBuf.IExtensible, IBattleReport {
        /// <summary>
        /// Dereferences AttackerInfo, so that member must be set first or the call throws
        /// NullReferenceException.
        /// </summary>
        public UserReportInfo GetAttackerInfo() {
            return _AttackerInfo.UserReportInfo;
        }
        
        /// <summary>
        /// No defender user is exposed for ruin sieges. The result is always null.
        /// </summary>
        public UserReportInfo GetDefenderInfo() {
            return null;
        }
        
        /// <summary>
        /// Tag 19 is written even when it holds the default value, because IsRequired is set.
        /// </summary>
        private BattleResult _BattleResult;
        [XmlElement("BattleResult", Order=19)]
        [ProtoMember(19, IsRequired=true, Name="BattleResult", DataFormat=DataFormat.TwosComplement)]
        public BattleResult BattleResult {
            get {
                return this._BattleResult;
            }
            set {
                this._BattleResult = value;
            }
        }
        /// <summary>
        /// StolenLoot at tag 1 is the first XML element for this class.
        /// </summary>
        private LootBag _StolenLoot;
        [XmlElement("StolenLoot", Order=1)]
        [ProtoMember(1, IsRequired=true, Name="StolenLoot", DataFormat=DataFormat.Default)]
        public LootBag StolenLoot {
            get {
                return this._StolenLoot;
            }
            set {
                this._StolenLoot = value;
            }
        }
        /// <summary>
        /// Left out of the XML and protobuf output while null.
        /// </summary>
        private ReportIdContainer _AttackerId = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerId", Order=101)]
        [ProtoMember(101, IsRequired=false, Name="AttackerId", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportIdContainer AttackerId {
            get {
                return this._AttackerId;
            }
            set {
                this._AttackerId = value;
            }
        }
        /// <summary>
        /// The container that GetAttackerInfo unwraps. It defaults to null.
        /// </summary>
        private ReportInfoContainer _AttackerInfo = null;
        
        [DefaultValue(null)]
        [XmlElement("AttackerInfo", Order=103)]
        [ProtoMember(103, IsRequired=false, Name="AttackerInfo", DataFormat=DataFormat.Default)]
        public global::MelteLio.StrategyX.Common.Api.ReportInfoContainer AttackerInfo {
            get {
                return this._AttackerInfo;
            }
            set {
                this._AttackerInfo = value;
            }
        }
        /// <summary>
        /// Attacker army survivors at tag 10, the same slot as in NPCSiegeBattleReport.
        /// </summary>
        private ArmyState _SurvivedAttackerArmy;
        [XmlElement("SurvivedAttackerArmy", Order=10)]
        [ProtoMember(10, IsRequired=true, Name="SurvivedAttackerArmy", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedAttackerArmy {
            get {
                return this._SurvivedAttackerArmy;
            }
            set {
                this._SurvivedAttackerArmy = value;
            }
        }
        /// <summary>
        /// Attacker losses at tag 11.
        /// </summary>
        private ArmyDelta _AttackerLosses;
        [XmlElement("AttackerLosses", Order=11)]
        [ProtoMember(11, IsRequired=true, Name="AttackerLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta AttackerLosses {
            get {
                return this._AttackerLosses;
            }
            set {
                this._AttackerLosses = value;
            }
        }
        /// <summary>
        /// Defender army survivors at tag 12.
        /// </summary>
        private ArmyState _SurvivedDefenderArmy;
        [XmlElement("SurvivedDefenderArmy", Order=12)]
        [ProtoMember(12, IsRequired=true, Name="SurvivedDefenderArmy", DataFormat=DataFormat.Default)]
        public ArmyState SurvivedDefenderArmy {
            get {
                return this._SurvivedDefenderArmy;
            }
            set {
                this._SurvivedDefenderArmy = value;
            }
        }
        /// <summary>
        /// Defender losses at tag 13.
        /// </summary>
        private ArmyDelta _DefenderLosses;
        [XmlElement("DefenderLosses", Order=13)]
        [ProtoMember(13, IsRequired=true, Name="DefenderLosses", DataFormat=DataFormat.Default)]
        public ArmyDelta DefenderLosses {
            get {
                return this._DefenderLosses;
            }
            set {
                this._DefenderLosses = value;
            }
        }
        /// <summary>
        /// Attacker boosts at tag 22.
        /// </summary>
        private ExtendedBoostList _AttackerBoosts;
        [XmlElement("AttackerBoosts", Order=22)]
        [ProtoMember(22, IsRequired=true, Name="AttackerBoosts", DataFormat=DataFormat.Default)]
        public ExtendedBoostList AttackerBoosts {
            get {
                return this._AttackerBoosts;
            }
            set {
                this._AttackerBoosts = value;
            }
        }
        /// <summary>
        /// Ruin position at tag 23.
        /// </summary>
        private KingdomLocation _RuinLocation;
        [XmlElement("RuinLocation", Order=23)]
        [ProtoMember(23, IsRequired=true, Name="RuinLocation", DataFormat=DataFormat.Default)]
        public KingdomLocation RuinLocation {
            get {
                return this._RuinLocation;
            }
            set {
                this._RuinLocation = value;
            }
        }
        /// <summary>
        /// Ruin level at tag 24.
        /// </summary>
        private int _RuinLevel;
        [XmlElement("RuinLevel", Order=24)]
        [ProtoMember(24, IsRequired=true, Name="RuinLevel", DataFormat=DataFormat.TwosComplement)]
        public int RuinLevel {
            get {
                return this._RuinLevel;
            }
            set {
                this._RuinLevel = value;
            }
        }
        /// <summary>
        /// RuinName sits at tag 25 here but at 27 in RuinEspionageBattleReport. Code that moves
        /// ruin names between the two types must go through the properties, not the field numbers.
        /// Renumbering either class would break data already serialized with its current tags.
        /// </summary>
        private string _RuinName;
        [XmlElement("RuinName", Order=25)]
        [ProtoMember(25, IsRequired=true, Name="RuinName", DataFormat=DataFormat.Default)]
        public string RuinName {
            get {
                return this._RuinName;
            }
            set {
                this._RuinName = value;
            }
        }
        /// <summary>
        /// Per-instance store for unrecognized protobuf fields. It is created only when needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface member. It lets protobuf-net create and cache the extension in the
        /// field above.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
