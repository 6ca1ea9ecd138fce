#pragma warning disable 1591, 0612, 3021


using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Holds one of two optional ids. Each factory below fills exactly one, so the message carries
    /// a single field. The setters set no such limit, so both ids or neither can be assigned by
    /// hand.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"ReportIdContainer")]
    [System.Xml.Serialization.XmlType(TypeName = @"ReportIdContainer")]
    public class ReportIdContainer : ProtoBuf.IExtensible
    {

        private AllianceHallId _AllianceHallId = null;

        /// <summary>
        /// IsRequired false together with a null DefaultValue means protobuf-net writes tag 1 only
        /// when a hall id is present. A message without it leaves the null initial value in place.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"AllianceHallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(AllianceHallId))]
        [global::System.Xml.Serialization.XmlElement(@"AllianceHallId", Order = 1)]
        public AllianceHallId AllianceHallId
        {
            get { return _AllianceHallId; }
            set { _AllianceHallId = value; }
        }

        private UserId _UserId = null;

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(UserId))]
        [global::System.Xml.Serialization.XmlElement(@"UserId", Order = 2)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }


        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they are
        /// written back out rather than dropped. It stays null until protobuf-net asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Delegates to Extensible.GetExtensionObject. When createIfMissing is true, that call
        /// creates the store in the ref field on first need; otherwise it returns whatever is
        /// there, possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Sets only the backing field for tag 2 and leaves AllianceHallId null, so the result
        /// serializes with tag 2 alone.
        /// </summary>
        public static ReportIdContainer FromUserId(UserId userId) {
            return new ReportIdContainer {_UserId = userId};
        }

        /// <summary>
        /// The mirror of FromUserId: only tag 1 is set, and UserId stays null.
        /// </summary>
        public static ReportIdContainer FromAllianceHallId(AllianceHallId ahId) {
            return new ReportIdContainer {_AllianceHallId = ahId};
        }

    }

    /// <summary>
    /// All four fields are marked required, so each is written even when it holds its default
    /// value. The tags are 1, 2, 3 and 5. Tag 4 is not declared, so a message carrying it lands in
    /// the extension store rather than in a property.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"PurchaseValidationRequest")]
    [System.Xml.Serialization.XmlType(TypeName = @"PurchaseValidationRequest")]
    public class PurchaseValidationRequest : ProtoBuf.IExtensible
    {

        /// <summary>
        /// Store used for purchase
        /// </summary>
        private StoreKind _Store;

        /// <summary>
        /// The enum travels as its underlying integer value, so renumbering StoreKind members
        /// changes what already stored or sent messages decode to.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Store", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Store", Order = 1)]
        public StoreKind Store
        {
            get { return _Store; }
            set { _Store = value; }
        }

        /// <summary>
        /// Platform-specific product id
        /// </summary>
        private string _ProductId;

        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ProductId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ProductId", Order = 2)]
        public string ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        /// <summary>
        /// Offer id
        /// </summary>
        private int _OfferId;

        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"OfferId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"OfferId", Order = 3)]
        public int OfferId
        {
            get { return _OfferId; }
            set { _OfferId = value; }
        }
        
        /// <summary>
        /// Ticket with purchase payload
        /// </summary>
        private string _PurchaseTicket;

        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"PurchaseTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"PurchaseTicket", Order = 5)]
        public string PurchaseTicket
        {
            get { return _PurchaseTicket; }
            set { _PurchaseTicket = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Builds Name: value pairs for all four properties in declaration order. For example,
        /// ProductId "p1", OfferId 7 and ticket "t" give "Store: &lt;enum name&gt;, ProductId: p1,
        /// OfferId: 7, PurchaseTicket: t". A null string property prints nothing after its colon,
        /// and the ticket text appears in full.
        /// </summary>
        public override string ToString() {
            return string.Format("{0}: {1}, {2}: {3}, {4}: {5}, {6}: {7}",
                nameof(Store), Store, nameof(ProductId), ProductId, nameof(OfferId), OfferId, nameof(PurchaseTicket), PurchaseTicket);
        }

    }

    /// <summary>
    /// Wraps one int as a message with a single required field at tag 1. PInt64 and PBool below
    /// repeat the same shape for long and bool.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"PInt32")]
    [System.Xml.Serialization.XmlType(TypeName = @"PInt32")]
    public class PInt32 : IExtensible
    {
        public PInt32(int value) {
            _Value = value;
        }

        /// <summary>
        /// XmlSerializer requires a public parameterless constructor, and protobuf-net uses one to
        /// create the object before filling Value. Without it, deserialization of this type fails.
        /// </summary>
        public PInt32() {
        }

        private int _Value;

        /// <summary>
        /// Required, so a value of 0 is written rather than omitted. TwosComplement encodes it as a
        /// plain varint, which costs ten bytes for any negative value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"Value", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Value", Order = 1)]
        public int Value {
            get { return _Value; }
            set { _Value = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same pattern as PInt32, with a long value. Small positive values stay short on the wire, and
    /// negative ones take the full ten varint bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PInt64")]
    [XmlType(TypeName = @"PInt64")]
    public class PInt64 : IExtensible
    {
        public PInt64(long value) {
            _Value = value;
        }

        public PInt64() {
        }

        private long _Value;

        [ProtoMember(1, IsRequired = true, Name = @"Value", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Value", Order = 1)]
        public long Value {
            get { return _Value; }
            set { _Value = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same pattern with a bool. Because the field is required, false is written too, so an encoded
    /// PBool always holds tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PBool")]
    [XmlType(TypeName = @"PBool")]
    public class PBool : IExtensible
    {
        public PBool(bool value) {
            _Value = value;
        }

        /// <summary>
        /// Needed for the same reason as the parameterless constructor of PInt32.
        /// </summary>
        public PBool() {
        }
        
        private bool _Value;

        [ProtoMember(1, IsRequired = true, Name = @"Value", DataFormat = DataFormat.Default)]
        [XmlElement(@"Value", Order = 1)]
        public bool Value {
            get { return _Value; }
            set { _Value = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Identifies an NPC by a guid paired with a UserId and compares by value. Two instances with
    /// equal parts are equal and hash alike, so the type can serve as a dictionary key or set
    /// member, provided neither part changes after insertion.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NpcId")]
    [XmlType(TypeName = @"NpcId")]
    public class NpcId : IExtensible
    {
        private ProtoGuid _Id;

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
        [XmlElement(@"Id", Order = 1)]
        public ProtoGuid Id {
            get { return _Id; }
            set { _Id = value; }
        }

        private UserId _UserId;

        [ProtoMember(2, IsRequired = true, Name = @"UserId", DataFormat = DataFormat.Default)]
        [XmlElement(@"UserId", Order = 2)]
        public UserId UserId {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Compares each part with the static object.Equals. That method returns true when both
        /// sides are null, false when only one is, and otherwise calls the part's own Equals. It
        /// assumes other is not null; the public overload checks that first.
        /// </summary>
        protected bool Equals(NpcId other) {
            return Equals(_Id, other._Id) && Equals(_UserId, other._UserId);
        }

        /// <summary>
        /// Rejects null, returns true at once for the same reference, and requires the exact same
        /// runtime type. An instance of a subclass therefore never equals a plain NpcId, even with
        /// matching fields.
        /// </summary>
        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((NpcId) obj);
        }

        /// <summary>
        /// Multiplies the first part's hash by 397 and XORs in the second, with 0 used for a null
        /// part. NpcIds that the Equals above treats as equal therefore get the same hash.
        /// </summary>
        public override int GetHashCode() {
            return ((_Id != null ? _Id.GetHashCode() : 0)*397) ^ (_UserId != null ? _UserId.GetHashCode() : 0);
        }

        public NpcId(ProtoGuid id, UserId userId) {
            _Id = id;
            _UserId = userId;
        }

        /// <summary>
        /// Used by both serializers, which build the object first and fill Id and UserId
        /// afterwards. Until then both fields are null, which the hash and equality code handles.
        /// </summary>
        public NpcId() {
        }
    }

    /// <summary>
    /// Identifies a citadel by a kingdom number and a citadel number, compared by value.
    /// GetPersistenceId turns the pair into a string key.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NpcCitadelId")]
    [XmlType(TypeName = @"NpcCitadelId")]
    public class NpcCitadelId : IExtensible
    {
        private int _KingdomId;

        [ProtoMember(1, IsRequired = true, Name = @"KingdomId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"KingdomId", Order = 1)]
        public int KingdomId {
            get { return _KingdomId; }
            set { _KingdomId = value; }
        }

        private int _Id;

        [ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Id", Order = 2)]
        public int Id {
            get { return _Id; }
            set { _Id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public NpcCitadelId(int kingdomId, int id) {
            _KingdomId = kingdomId;
            _Id = id;
        }

        public NpcCitadelId() {
        }

        /// <summary>
        /// Equal only when both numbers match. Field order matters, so kingdom 1 with id 2 differs
        /// from kingdom 2 with id 1.
        /// </summary>
        protected bool Equals(NpcCitadelId other) {
            return _KingdomId == other._KingdomId && _Id == other._Id;
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((NpcCitadelId) obj);
        }

        /// <summary>
        /// unchecked lets the multiplication wrap instead of throwing, even in a build with
        /// overflow checks on. Example: KingdomId 3 and Id 5 give 3*397 = 1191, and 1191 XOR 5 =
        /// 1186.
        /// </summary>
        public override int GetHashCode() {
            unchecked {
                return (_KingdomId*397) ^ _Id;
            }
        }

        /// <summary>
        /// Labels the Id property as CitadelId in the text. For example, kingdom 3 and id 5 print
        /// as "KingdomId: 3, CitadelId: 5".
        /// </summary>
        public override string ToString() {
            return string.Format("KingdomId: {0}, CitadelId: {1}", _KingdomId, _Id);
        }

        /// <summary>
        /// Formats the pair as a compact key: kingdom 3 and id 5 give "K:3_C:5". A negative number
        /// keeps its minus sign, as in "K:-1_C:5".
        /// </summary>
        public string GetPersistenceId() {
            return string.Format("K:{0}_C:{1}", KingdomId, Id);
        }
        /// <summary>
        /// Returns the very same string as GetPersistenceId, so the two always agree for a given
        /// id, and changing that format changes both.
        /// </summary>
        public string GetActorName() {
            return GetPersistenceId();
        }
    }

    /// <summary>
    /// Two required settings, each written on every serialization, even when false or 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NotificationPreferences")]
    [XmlType(TypeName = @"NotificationPreferences")]
    public class NotificationPreferences : IExtensible {

        private bool _SendAtNight;

        [ProtoMember(1, IsRequired = true, Name = @"SendAtNight", DataFormat = DataFormat.Default)]
        [XmlElement(@"SendAtNight", Order = 1)]
        public bool SendAtNight {
            get { return _SendAtNight; }
            set { _SendAtNight = value; }
        }

        private int _SendLevels;

        [ProtoMember(2, IsRequired = true, Name = @"SendLevels", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"SendLevels", Order = 2)]
        public int SendLevels {
            get { return _SendLevels; }
            set { _SendLevels = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Builds a new instance on each call, so a caller can change the result without affecting
        /// anyone else's copy. Note that a plain new NotificationPreferences() has SendLevels 0,
        /// not the value set here.
        /// </summary>
        public static NotificationPreferences GetDefault() {
            return new NotificationPreferences {
                _SendAtNight = false,
                _SendLevels = 2
            };
        }
    }

    /// <summary>
    /// Points a march at one of several target kinds through optional fields that are left off the
    /// wire while null or false. The factories fill one id each, and MarchTargetKind reads them
    /// back in a fixed priority.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MarchTargetId")]
    [XmlType(TypeName = @"MarchTargetId")]
    public class MarchTargetId : IExtensible {

        private UserId _UserId = null;
        [ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserId))]
        [XmlElement(@"UserId", Order = 1)]
        public UserId UserId {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private AllianceHallId _HallId = null;
        [ProtoMember(2, IsRequired = false, Name = @"HallId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(AllianceHallId))]
        [XmlElement(@"HallId", Order = 2)]
        public AllianceHallId HallId {
            get { return _HallId; }
            set { _HallId = value; }
        }

        /// <summary>
        /// No factory here sets Location, and MarchTargetKind does not read it. A target holding
        /// only a location therefore reports UndefinedTargetKind.
        /// </summary>
        private KingdomLocation _Location = null;
        [ProtoMember(3, IsRequired = false, Name = @"Location", DataFormat = DataFormat.Default)]
        [DefaultValue(default(KingdomLocation))]
        [XmlElement(@"Location", Order = 3)]
        public KingdomLocation Location {
            get { return _Location; }
            set { _Location = value; }
        }

        /// <summary>
        /// An NPC target of this kind carries no id of its own: only this flag marks it. The flag
        /// counts only when UserId, HallId and CitadelId are all null.
        /// </summary>
        private bool _IsNpc = false;
        [ProtoMember(4, IsRequired = false, Name = @"IsNpc", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        [XmlElement(@"IsNpc", Order = 4)]
        public bool IsNpc {
            get { return _IsNpc; }
            set { _IsNpc = value; }
        }

        private NpcCitadelId _CitadelId = null;
        [ProtoMember(5, IsRequired = false, Name = @"CitadelId", DataFormat = DataFormat.Default)]
        [DefaultValue(default(NpcCitadelId))]
        [XmlElement(@"CitadelId", Order = 5)]
        public NpcCitadelId CitadelId {
            get { return _CitadelId; }
            set { _CitadelId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        public static MarchTargetId FromUserId(UserId userId) {
            return new MarchTargetId {
                _UserId = userId
            };
        }

        public static MarchTargetId FromAllianceHallId(AllianceHallId hallId) {
            return new MarchTargetId {
                _HallId = hallId
            };
        }

        /// <summary>
        /// Leaves IsNpc false; the citadel id alone makes MarchTargetKind report
        /// NpcCitadelTargetKind.
        /// </summary>
        public static MarchTargetId FromNpcCitadelId(NpcCitadelId citadelId) {
            return new MarchTargetId {
                _CitadelId = citadelId
            };
        }

        /// <summary>
        /// Derived, not serialized. The checks run in a fixed order, so when more than one id is
        /// set the first non-null wins: a target with both UserId and HallId reports UserTargetKind. IsNpc
        /// is consulted only when all three ids are null, and a target with nothing set reports
        /// UndefinedTargetKind.
        /// </summary>
        public MarchTargetKind MarchTargetKind {
            get {
                if (_UserId != null) return MarchTargetKind.UserTargetKind;
                if (_HallId != null) return MarchTargetKind.AllianceHallTargetKind;
                if (_CitadelId != null) return MarchTargetKind.NpcCitadelTargetKind;
                return _IsNpc ? MarchTargetKind.Npc : MarchTargetKind.UndefinedTargetKind;
            }
        }

    }

    /// <summary>
    /// All six fields are required, with tags 1, 2, 4, 5, 6 and 7. Tag 3 is not declared, so a
    /// message carrying it lands in the extension store. UserId here is a raw long, not the UserId
    /// type used elsewhere in the file.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NpcInfo")]
    [XmlType(TypeName = @"NpcInfo")]
    public class NpcInfo : IExtensible {
        /// <summary>
        /// Assigns each argument to its backing field as given; none of the values is checked.
        /// </summary>
        public NpcInfo(int kind, ArmyState armyState, int level, long userId, LootBag loot, NpcId npcId) {
            _Kind = kind;
            _ArmyState = armyState;
            _Level = level;
            _UserId = userId;
            _Loot = loot;
            _NpcId = npcId;
        }

        public NpcInfo() {
        }
        
        private int _Kind;

        [ProtoMember(1, IsRequired = true, Name = @"Kind", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Kind", Order = 1)]
        public int Kind {
            get { return _Kind; }
            set { _Kind = value; }
        }

        private ArmyState _ArmyState;

        [ProtoMember(2, IsRequired = true, Name = @"ArmyState", DataFormat = DataFormat.Default)]
        [XmlElement(@"ArmyState", Order = 2)]
        public ArmyState ArmyState {
            get { return _ArmyState; }
            set { _ArmyState = value; }
        }

        private int _Level;

        [ProtoMember(4, IsRequired = true, Name = @"Level", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"Level", Order = 4)]
        public int Level {
            get { return _Level; }
            set { _Level = value; }
        }
        
        private long _UserId;

        [ProtoMember(5, IsRequired = true, Name = @"UserId", DataFormat = DataFormat.TwosComplement)]
        [XmlElement(@"UserId", Order = 5)]
        public long UserId {
            get { return _UserId; }
            set { _UserId = value; }
        }

        private LootBag _Loot;

        [ProtoMember(6, IsRequired = true, Name = @"Loot", DataFormat = DataFormat.Default)]
        [XmlElement(@"Loot", Order = 6)]
        public LootBag Loot {
            get { return _Loot; }
            set { _Loot = value; }
        }

        private NpcId _NpcId;

        [ProtoMember(7, IsRequired = true, Name = @"NpcId", DataFormat = DataFormat.Default)]
        [XmlElement(@"NpcId", Order = 7)]
        public NpcId NpcId {
            get { return _NpcId; }
            set { _NpcId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes what sits in one map cell. Apart from ObjectType, every field is optional and has
    /// a DefaultValue equal to its initial value, so protobuf-net writes only the fields a cell
    /// uses. The properties appear out of tag order, with 6 after 3 and 22 after 8, and tags 5, 10,
    /// 11 and 12 are not declared. The tag numbers, not the source order, decide the wire layout,
    /// and XmlElement Order reuses them.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"CompressedKingdomCellObject")]
    [XmlType(TypeName = @"CompressedKingdomCellObject")]
    public class CompressedKingdomCellObject : IExtensible
    {

        /// <summary>
        /// Required, so even 0 is written; it is the only field every cell is guaranteed to carry.
        /// </summary>
        private int _ObjectType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ObjectType", Order = 1)]
        public int ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }

        private int _ObjectLevel = 0;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ObjectLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"ObjectLevel", Order = 2)]
        public int ObjectLevel
        {
            get { return _ObjectLevel; }
            set { _ObjectLevel = value; }
        }

        private int _MonsterKindId = 0;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"MonsterKindId", Order = 3)]
        public int MonsterKindId
        {
            get { return _MonsterKindId; }
            set { _MonsterKindId = value; }
        }

        private ulong _MonsterHealth = 0;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"MonsterHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::System.Xml.Serialization.XmlElement(@"MonsterHealth", Order = 6)]
        public ulong MonsterHealth
        {
            get { return _MonsterHealth; }
            set { _MonsterHealth = value; }
        }

        private int _GeneratorKind = 0;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GeneratorKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"GeneratorKind", Order = 4)]
        public int GeneratorKind
        {
            get { return _GeneratorKind; }
            set { _GeneratorKind = value; }
        }

        /// <summary>
        /// Starts as the empty string rather than null, matching its DefaultValue. An unset name is
        /// therefore left off the wire and reads back as empty, not null.
        /// </summary>
        private string _CityName = "";

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"CityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::System.Xml.Serialization.XmlElement(@"CityName", Order = 7)]
        public string CityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        private int _CityAllianceId = 0;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"CityAllianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"CityAllianceId", Order = 8)]
        public int CityAllianceId
        {
            get { return _CityAllianceId; }
            set { _CityAllianceId = value; }
        }

        private UserId _CityOwnerId = null;

        /// <summary>
        /// Tag 22 is the highest in the class, even though the property sits in the middle; moving
        /// the property in the source does not change its place on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"CityOwnerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(UserId))]
        [global::System.Xml.Serialization.XmlElement(@"CityOwnerId", Order = 22)]
        public UserId CityOwnerId
        {
            get { return _CityOwnerId; }
            set { _CityOwnerId = value; }
        }

        private bool _ShouldShowCityShield = false;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"ShouldShowCityShield", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::System.Xml.Serialization.XmlElement(@"ShouldShowCityShield", Order = 14)]
        public bool ShouldShowCityShield
        {
            get { return _ShouldShowCityShield; }
            set { _ShouldShowCityShield = value; }
        }

        private MarchId _MarchId = null;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(MarchId))]
        [global::System.Xml.Serialization.XmlElement(@"MarchId", Order = 9)]
        public MarchId MarchId
        {
            get { return _MarchId; }
            set { _MarchId = value; }
        }

        private int _MarchAllianceId = 0;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"MarchAllianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"MarchAllianceId", Order = 13)]
        public int MarchAllianceId
        {
            get { return _MarchAllianceId; }
            set { _MarchAllianceId = value; }
        }

        private LastAttackData _LastAttackData = null;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"LastAttackData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(LastAttackData))]
        [global::System.Xml.Serialization.XmlElement(@"LastAttackData", Order = 15)]
        public LastAttackData LastAttackData
        {
            get { return _LastAttackData; }
            set { _LastAttackData = value; }
        }

        private AllianceHallId _AllianceHallId = null;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"AllianceHallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(AllianceHallId))]
        [global::System.Xml.Serialization.XmlElement(@"AllianceHallId", Order = 16)]
        public AllianceHallId AllianceHallId
        {
            get { return _AllianceHallId; }
            set { _AllianceHallId = value; }
        }

        private int _AllianceHallConqueror = 0;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"AllianceHallConqueror", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"AllianceHallConqueror", Order = 17)]
        public int AllianceHallConqueror
        {
            get { return _AllianceHallConqueror; }
            set { _AllianceHallConqueror = value; }
        }

        private int _AllianceHallBonusKind = 0;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"AllianceHallBonusKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::System.Xml.Serialization.XmlElement(@"AllianceHallBonusKind", Order = 18)]
        public int AllianceHallBonusKind
        {
            get { return _AllianceHallBonusKind; }
            set { _AllianceHallBonusKind = value; }
        }

        private bool _IsMyNpc = false;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"IsMyNpc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [global::System.Xml.Serialization.XmlElement(@"IsMyNpc", Order = 19)]
        public bool IsMyNpc
        {
            get { return _IsMyNpc; }
            set { _IsMyNpc = value; }
        }

        private CompressedRuinsData _RuinsData = null;

        [ProtoMember(20, IsRequired = false, Name = @"RuinsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(CompressedRuinsData))]
        [XmlElement(@"RuinsData", Order = 20)]
        public CompressedRuinsData RuinsData
        {
            get { return _RuinsData; }
            set { _RuinsData = value; }
        }
        
        private CompressedSatelliteData _SatelliteData = null;

        [ProtoMember(21, IsRequired = false, Name = @"SatelliteData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(CompressedSatelliteData))]
        [XmlElement(@"SatelliteData", Order = 21)]
        public CompressedSatelliteData SatelliteData
        {
            get { return _SatelliteData; }
            set { _SatelliteData = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// One instance created once and shared through this static field, with every property at
        /// its initial value. A change made through any reference to it is seen by every other
        /// holder.
        /// </summary>
        public static readonly CompressedKingdomCellObject EmptyInstance = new CompressedKingdomCellObject();

    }
    
    /// <summary>
    /// Describes a gem by id, a list of per-level entries and a separate maximum level. Nothing in
    /// the class ties MaxLevel to the count or range of entries in Levels. The tags are 1, 3 and 5.
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"GemDescriptor")]
    [XmlType(TypeName = @"GemDescriptor")]
    public class GemDescriptor : IExtensible {

        private string _CroppedId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"CroppedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"CroppedId", Order = 1)]
        public string CroppedId {
            get {
                return _CroppedId;
            }
            set {
                _CroppedId = value;
            }
        }

        /// <summary>
        /// Starts as an empty list, so GetByLevel and callers can enumerate it without a null
        /// check. As a repeated field it is written as one entry per element and omitted when
        /// empty. If the setter is given null, GetByLevel throws ArgumentNullException.
        /// </summary>
        private List<GemLevelDescriptor> _Levels = new List<GemLevelDescriptor>();

        [global::ProtoBuf.ProtoMember(3, Name = @"Levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Levels", Order = 3)]
        public List<GemLevelDescriptor> Levels {
            get {
                return _Levels;
            }
            set {
                _Levels = value;
            }
        }

        private int _MaxLevel;

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"MaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"MaxLevel", Order = 5)]
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


        /// <summary>
        /// Searches the list in order with First and returns the earliest entry whose Level equals
        /// the argument, so among duplicate levels the one nearer the front wins. It throws
        /// InvalidOperationException when no entry matches, for example when asking for level 4
        /// while Levels holds only levels 1 to 3.
        /// </summary>
        public GemLevelDescriptor GetByLevel(int level) {
            return Levels.First(x => x.Level == level);
        }
    }
}

#pragma warning restore 1591, 0612, 3021
