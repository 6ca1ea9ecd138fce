/*
 * Declares the protobuf-net and XmlSerializer contracts for ruins and satellites: per-level ruins
 * settings, player-level bands, ruins cell timing, live satellite state with its siege and current
 * event, and the static satellite level, bonus and event tables. Each type only holds properties
 * over private fields and has no logic of its own. protobuf-net reads the ProtoMember tags, and
 * XmlSerializer reads the XmlElement orders, which equal those tags. Each *List class wraps one
 * repeated tag-1 field so a whole table fits in one message. Every class implements IExtensible,
 * so fields with undeclared tags survive a read-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;
using UserId = System.String;
using FacebookId = System.String;
using ClientBlobId = System.String;
using UnitId = System.String;
using UnitOrderId = System.String;
using BuildingId = System.String;
using BuildingInstanceId = System.String;
using MarchId = System.String;
using AllianceId = System.String;
using ChatSessionId = System.String;
using ChatMessageId = System.String;
using BuildOrderId = System.String;
using SpellId = System.String;
using OreDepositId = System.String;
using CityId = System.String;
using ItemTypeId = System.String;
using ItemInstanceId = System.String;
using TreatyId = System.String;
using ExplorationId = System.String;
using PhysicalShopId = System.String;
using PurchaseOrderId = System.String;
using ApocMissionCardId = System.String;
using RewardId = System.String;
using DecorationId = System.String;
using DecorationInstanceId = System.String;
using DecorationOrderId = System.String;
using ArtifactId = System.String;
using ArtifactChestId = System.String;
using RuinsCharacteristicsId = System.String;
using ViewingId = System.String;
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Settings for one ruins level. No member checks that its values agree with one another, so a
    /// range or a count that makes no sense passes through serialization untouched.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RuinsChars")]
    [XmlType(TypeName="RuinsChars")]
    public class RuinsChars : IExtensible
    {
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint. A Level of 300 goes out as key byte 8
        /// followed by the two bytes 0xAC 0x02. Because the field is required, a Level of 0 is
        /// still written instead of being omitted.
        /// </summary>
        private int _Level;
        [ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"Level", Order = 1)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// An unsigned varint takes one byte per 7 bits of value. For example, 1,000,000 needs 20
        /// bits and so takes 3 bytes, while values near ulong.MaxValue take 10.
        /// </summary>
        private ulong _ResourcesAmount;
        [ProtoMember(2, IsRequired = true, Name=@"ResourcesAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"ResourcesAmount", Order = 2)]
        public ulong ResourcesAmount
        {
            get { return _ResourcesAmount; }
            set { _ResourcesAmount = value; }
        }

        /// <summary>
        /// The Min/Max pairs for army, spies and beasts are separate fields. Nothing here requires
        /// Min to be at or below Max, so any code that draws a value from the range must handle an
        /// inverted pair.
        /// </summary>
        private ulong _MinArmyWeight;
        [ProtoMember(3, IsRequired = true, Name=@"MinArmyWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MinArmyWeight", Order = 3)]
        public ulong MinArmyWeight
        {
            get { return _MinArmyWeight; }
            set { _MinArmyWeight = value; }
        }

        private ulong _MaxArmyWeight;
        [ProtoMember(4, IsRequired = true, Name=@"MaxArmyWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MaxArmyWeight", Order = 4)]
        public ulong MaxArmyWeight
        {
            get { return _MaxArmyWeight; }
            set { _MaxArmyWeight = value; }
        }

        private ulong _MinSpiesWeight;
        [ProtoMember(5, IsRequired = true, Name=@"MinSpiesWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MinSpiesWeight", Order = 5)]
        public ulong MinSpiesWeight
        {
            get { return _MinSpiesWeight; }
            set { _MinSpiesWeight = value; }
        }

        private ulong _MaxSpiesWeight;
        [ProtoMember(6, IsRequired = true, Name=@"MaxSpiesWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MaxSpiesWeight", Order = 6)]
        public ulong MaxSpiesWeight
        {
            get { return _MaxSpiesWeight; }
            set { _MaxSpiesWeight = value; }
        }

        /// <summary>
        /// Tags 11 and 12 are declared here between tags 6 and 7. Both serializers order by number,
        /// not by declaration, so on the wire and in XML these two come after TroopDeltas.
        /// Renumbering them would break data already stored or sent.
        /// </summary>
        private ulong _MinBeastsWeight;
        [ProtoMember(11, IsRequired = true, Name=@"MinBeastsWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MinBeastsWeight", Order = 11)]
        public ulong MinBeastsWeight
        {
            get { return _MinBeastsWeight; }
            set { _MinBeastsWeight = value; }
        }

        private ulong _MaxBeastsWeight;
        [ProtoMember(12, IsRequired = true, Name=@"MaxBeastsWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MaxBeastsWeight", Order = 12)]
        public ulong MaxBeastsWeight
        {
            get { return _MaxBeastsWeight; }
            set { _MaxBeastsWeight = value; }
        }

        /// <summary>
        /// An int written as TwosComplement is sign-extended to 64 bits. A negative value such as
        /// -1 therefore costs 10 bytes, while small positive counts of minutes take one or two.
        /// </summary>
        private int _DeclineInMinutes;
        [ProtoMember(7, IsRequired = true, Name=@"DeclineInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"DeclineInMinutes", Order = 7)]
        public int DeclineInMinutes
        {
            get { return _DeclineInMinutes; }
            set { _DeclineInMinutes = value; }
        }

        private int _RefreshInMinutes;
        [ProtoMember(8, IsRequired = true, Name=@"RefreshInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"RefreshInMinutes", Order = 8)]
        public int RefreshInMinutes
        {
            get { return _RefreshInMinutes; }
            set { _RefreshInMinutes = value; }
        }

        /// <summary>
        /// A string has wire type 2 (length-delimited), so the key byte for tag 9 is (9 &lt;&lt; 3)
        /// | 2 = 74, followed by the UTF-8 length and bytes.
        /// </summary>
        private string _DefeatLootId;
        [ProtoMember(9, IsRequired = true, Name=@"DefeatLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"DefeatLootId", Order = 9)]
        public string DefeatLootId
        {
            get { return _DefeatLootId; }
            set { _DefeatLootId = value; }
        }

        /// <summary>
        /// This field is not marked required, so each UnitDelta goes out as its own length-prefixed
        /// tag-10 entry, and an empty list writes nothing. The initializer gives a newly
        /// constructed object an empty list rather than null. Deserializing into an existing
        /// instance appends entries to what the list already holds.
        /// </summary>
        private List<global::MelteLio.StrategyX.Common.Api.UnitDelta> _TroopDeltas = new List<global::MelteLio.StrategyX.Common.Api.UnitDelta>();
        [ProtoMember(10, Name=@"TroopDeltas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"TroopDeltas", Order = 10)]
        public List<global::MelteLio.StrategyX.Common.Api.UnitDelta> TroopDeltas
        {
            get { return _TroopDeltas; }
            set { _TroopDeltas = value; }
        }

        /// <summary>
        /// Tag 13 is declared after TroopDeltas, and both serializers place it after the beasts
        /// pair at 11 and 12.
        /// </summary>
        private string _ShowLootId;
        [ProtoMember(13, IsRequired = true, Name=@"ShowLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"ShowLootId", Order = 13)]
        public string ShowLootId
        {
            get { return _ShowLootId; }
            set { _ShowLootId = value; }
        }

        /// <summary>
        /// Field numbers up to 15 fit in a one-byte key: here (14 &lt;&lt; 3) | 0 = 112. A new
        /// field numbered 16 or above needs a two-byte key, because (16 &lt;&lt; 3) = 128 no longer
        /// fits in 7 bits.
        /// </summary>
        private int _MinRuinsPerZone;
        [ProtoMember(14, IsRequired = true, Name=@"MinRuinsPerZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MinRuinsPerZone", Order = 14)]
        public int MinRuinsPerZone
        {
            get { return _MinRuinsPerZone; }
            set { _MinRuinsPerZone = value; }
        }

        /// <summary>
        /// Starts as null and is only filled by protobuf-net when it meets tags this class does not
        /// declare. It is private and not an XmlElement, so XmlSerializer never sees it.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it only
        /// looks up the stored object. With true it also allocates one, so messages without unknown
        /// fields carry no extension storage.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps many RuinsChars under repeated tag 1 so a full per-level table can be sent or stored
    /// as one message. Each entry keeps its own length prefix.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RuinsCharsList")]
    [XmlType(TypeName="RuinsCharsList")]
    public class RuinsCharsList : IExtensible
    {
        /// <summary>
        /// XmlElement on a collection flattens it: each RuinsChars becomes a sibling element named
        /// List, with no wrapping container element. An empty list produces no elements and no
        /// protobuf bytes.
        /// </summary>
        private List<global::MelteLio.StrategyX.Common.Api.RuinsChars> _List = new List<global::MelteLio.StrategyX.Common.Api.RuinsChars>();
        [ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"List", Order = 1)]
        public List<global::MelteLio.StrategyX.Common.Api.RuinsChars> List
        {
            get { return _List; }
            set { _List = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Per-cell timing for ruins: three required long values. Their unit and epoch are not fixed by
    /// this class.
    /// </summary>
    [Serializable, ProtoContract(Name=@"PassiveRuinsCellInfo")]
    [XmlType(TypeName="PassiveRuinsCellInfo")]
    public class PassiveRuinsCellInfo : IExtensible
    {
        /// <summary>
        /// Declared first but numbered 3, so both serializers write it after LastReinforcement and
        /// DisappearsAt.
        /// </summary>
        private long _DeclineStartedAt;
        [ProtoMember(3, IsRequired = true, Name=@"DeclineStartedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"DeclineStartedAt", Order = 3)]
        public long DeclineStartedAt
        {
            get { return _DeclineStartedAt; }
            set { _DeclineStartedAt = value; }
        }

        /// <summary>
        /// Because the field is required, a value of 0 is written explicitly rather than left out,
        /// so a reader sees the field present even when it holds zero.
        /// </summary>
        private long _LastReinforcement;
        [ProtoMember(1, IsRequired = true, Name=@"LastReinforcement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"LastReinforcement", Order = 1)]
        public long LastReinforcement
        {
            get { return _LastReinforcement; }
            set { _LastReinforcement = value; }
        }

        private long _DisappearsAt;
        [ProtoMember(2, IsRequired = true, Name=@"DisappearsAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"DisappearsAt", Order = 2)]
        public long DisappearsAt
        {
            get { return _DisappearsAt; }
            set { _DisappearsAt = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One band of player levels tied to a ruins level. All three ints are required and go out as
    /// varints under tags 1 to 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RuinLevelChars")]
    [XmlType(TypeName="RuinLevelChars")]
    public class RuinLevelChars : IExtensible
    {
        private int _RuinLevel;
        [ProtoMember(1, IsRequired = true, Name=@"RuinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"RuinLevel", Order = 1)]
        public int RuinLevel
        {
            get { return _RuinLevel; }
            set { _RuinLevel = value; }
        }

        /// <summary>
        /// MinPlayerLevel and MaxPlayerLevel form a range with no check here that Min is at or
        /// below Max. Whether the bounds are inclusive depends on the code that compares against
        /// them.
        /// </summary>
        private int _MinPlayerLevel;
        [ProtoMember(2, IsRequired = true, Name=@"MinPlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MinPlayerLevel", Order = 2)]
        public int MinPlayerLevel
        {
            get { return _MinPlayerLevel; }
            set { _MinPlayerLevel = value; }
        }

        private int _MaxPlayerLevel;
        [ProtoMember(3, IsRequired = true, Name=@"MaxPlayerLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"MaxPlayerLevel", Order = 3)]
        public int MaxPlayerLevel
        {
            get { return _MaxPlayerLevel; }
            set { _MaxPlayerLevel = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Table wrapper for RuinLevelChars, with the same flattened XML layout and repeated tag-1
    /// encoding as RuinsCharsList.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RuinLevelCharsList")]
    [XmlType(TypeName="RuinLevelCharsList")]
    public class RuinLevelCharsList : IExtensible
    {
        private List<global::MelteLio.StrategyX.Common.Api.RuinLevelChars> _List = new List<global::MelteLio.StrategyX.Common.Api.RuinLevelChars>();
        [ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"List", Order = 1)]
        public List<global::MelteLio.StrategyX.Common.Api.RuinLevelChars> List
        {
            get { return _List; }
            set { _List = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// An active siege on a satellite. All three fields are required, so the two ids must be
    /// non-null when this object is written.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteSiegeData")]
    [XmlType(TypeName="SatelliteSiegeData")]
    public class SatelliteSiegeData : IExtensible
    {
        /// <summary>
        /// A nested contract with DataFormat.Default is written as a length-prefixed embedded
        /// message. For tag 1 the key byte is (1 &lt;&lt; 3) | 2 = 10, followed by the byte length
        /// of the serialized ReportIdContainer.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.ReportIdContainer _StartedBy;
        [ProtoMember(1, IsRequired = true, Name=@"StartedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"StartedBy", Order = 1)]
        public global::MelteLio.StrategyX.Common.Api.ReportIdContainer StartedBy
        {
            get { return _StartedBy; }
            set { _StartedBy = value; }
        }

        /// <summary>
        /// A signed long, so a negative value costs 10 bytes on the wire. It is required, so 0 is
        /// still emitted.
        /// </summary>
        private long _StartedAt;
        [ProtoMember(2, IsRequired = true, Name=@"StartedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"StartedAt", Order = 2)]
        public long StartedAt
        {
            get { return _StartedAt; }
            set { _StartedAt = value; }
        }

        private global::MelteLio.StrategyX.Common.Api.AllianceId _BesiegerAllianceId;
        [ProtoMember(3, IsRequired = true, Name=@"BesiegerAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"BesiegerAllianceId", Order = 3)]
        public global::MelteLio.StrategyX.Common.Api.AllianceId BesiegerAllianceId
        {
            get { return _BesiegerAllianceId; }
            set { _BesiegerAllianceId = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Names the satellite action in progress and when it began. Both fields are required ints or
    /// longs, so zeros are written too.
    /// </summary>
    [Serializable, ProtoContract(Name=@"CurrentSatelliteEventData")]
    [XmlType(TypeName="CurrentSatelliteEventData")]
    public class CurrentSatelliteEventData : IExtensible
    {
        /// <summary>
        /// A plain int rather than an enum, so protobuf-net accepts any number here and nothing
        /// limits it to known actions.
        /// </summary>
        private int _SatelliteActionId;
        [ProtoMember(1, IsRequired = true, Name=@"SatelliteActionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"SatelliteActionId", Order = 1)]
        public int SatelliteActionId
        {
            get { return _SatelliteActionId; }
            set { _SatelliteActionId = value; }
        }

        private long _ActionStartedAt;
        [ProtoMember(2, IsRequired = true, Name=@"ActionStartedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"ActionStartedAt", Order = 2)]
        public long ActionStartedAt
        {
            get { return _ActionStartedAt; }
            set { _ActionStartedAt = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Runtime state of one satellite. Three of its members (SiegeData, CurrentEvent and
    /// SatelliteLocation) are themselves messages, so one instance carries a small tree of data.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RpcSatelliteData")]
    [XmlType(TypeName="RpcSatelliteData")]
    public class RpcSatelliteData : IExtensible
    {
        private int _SatelliteId;
        [ProtoMember(1, IsRequired = true, Name=@"SatelliteId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"SatelliteId", Order = 1)]
        public int SatelliteId
        {
            get { return _SatelliteId; }
            set { _SatelliteId = value; }
        }

        /// <summary>
        /// A required field, so it must be non-null when written, even if the satellite has no
        /// owner.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.UserId _Owner;
        /// <summary>
        /// A name qualified with global:: names a type in the MelteLio.StrategyX.Common.Api
        /// namespace, not the UserId alias declared at the top of the file. A using alias cannot be
        /// reached through a namespace-qualified name.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"Owner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"Owner", Order = 2)]
        public global::MelteLio.StrategyX.Common.Api.UserId Owner
        {
            get { return _Owner; }
            set { _Owner = value; }
        }

        /// <summary>
        /// Required embedded message under tag 3, with key byte (3 &lt;&lt; 3) | 2 = 26. Replacing
        /// this reference swaps the whole siege record, and the same instance can be shared by more
        /// than one satellite object.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.SatelliteSiegeData _SiegeData;
        [ProtoMember(3, IsRequired = true, Name=@"SiegeData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"SiegeData", Order = 3)]
        public global::MelteLio.StrategyX.Common.Api.SatelliteSiegeData SiegeData
        {
            get { return _SiegeData; }
            set { _SiegeData = value; }
        }

        /// <summary>
        /// Required embedded message under tag 4, written length-prefixed like SiegeData.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.CurrentSatelliteEventData _CurrentEvent;
        [ProtoMember(4, IsRequired = true, Name=@"CurrentEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"CurrentEvent", Order = 4)]
        public global::MelteLio.StrategyX.Common.Api.CurrentSatelliteEventData CurrentEvent
        {
            get { return _CurrentEvent; }
            set { _CurrentEvent = value; }
        }

        /// <summary>
        /// A signed long varint under tag 5. It is required, so 0 is emitted rather than omitted.
        /// </summary>
        private long _NextSatelliteEvent;
        [ProtoMember(5, IsRequired = true, Name=@"NextSatelliteEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"NextSatelliteEvent", Order = 5)]
        public long NextSatelliteEvent
        {
            get { return _NextSatelliteEvent; }
            set { _NextSatelliteEvent = value; }
        }

        /// <summary>
        /// A required field, under the same non-null rule as Owner.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.AllianceId _OwnerAllianceId;
        [ProtoMember(6, IsRequired = true, Name=@"OwnerAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"OwnerAllianceId", Order = 6)]
        public global::MelteLio.StrategyX.Common.Api.AllianceId OwnerAllianceId
        {
            get { return _OwnerAllianceId; }
            set { _OwnerAllianceId = value; }
        }

        /// <summary>
        /// Tag 7 is the last of the contiguous required tags. The tags in use in this class are 1
        /// to 8 and 10, so a new member must take a number outside that set.
        /// </summary>
        private int _Level;
        [ProtoMember(7, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"Level", Order = 7)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// This is the only optional member in the file. With DefaultValue(0L), protobuf-net skips
        /// writing it when it is 0, and XmlSerializer likewise leaves the element out. A reader
        /// that finds it absent keeps the initializer value 0.
        /// </summary>
        private long _GoldLastClaimedAt = 0L;
        [ProtoMember(10, IsRequired = false, Name=@"GoldLastClaimedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlElement(@"GoldLastClaimedAt", Order = 10)]
        public long GoldLastClaimedAt
        {
            get { return _GoldLastClaimedAt; }
            set { _GoldLastClaimedAt = value; }
        }

        /// <summary>
        /// Declared after tag 10 but numbered 8, so both serializers write it before
        /// GoldLastClaimedAt.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.KingdomLocation _SatelliteLocation;
        [ProtoMember(8, IsRequired = true, Name=@"SatelliteLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"SatelliteLocation", Order = 8)]
        public global::MelteLio.StrategyX.Common.Api.KingdomLocation SatelliteLocation
        {
            get { return _SatelliteLocation; }
            set { _SatelliteLocation = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries many RpcSatelliteData entries under repeated tag 1. Each entry holds its nested
    /// siege, event and location messages inside its own length prefix.
    /// </summary>
    [Serializable, ProtoContract(Name=@"RpcSatelliteList")]
    [XmlType(TypeName="RpcSatelliteList")]
    public class RpcSatelliteList : IExtensible
    {
        private List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData> _List = new List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData>();
        [ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"List", Order = 1)]
        public List<global::MelteLio.StrategyX.Common.Api.RpcSatelliteData> List
        {
            get { return _List; }
            set { _List = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a boost value with a level number. Both fields are required, and the boost is written
    /// as an embedded message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteBonusDescriptor")]
    [XmlType(TypeName="SatelliteBonusDescriptor")]
    public class SatelliteBonusDescriptor : IExtensible
    {
        private global::MelteLio.StrategyX.Common.Api.SimpleBoostValue _Boost;
        [ProtoMember(1, IsRequired = true, Name=@"Boost", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"Boost", Order = 1)]
        public global::MelteLio.StrategyX.Common.Api.SimpleBoostValue Boost
        {
            get { return _Boost; }
            set { _Boost = value; }
        }

        private int _Level;
        [ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"Level", Order = 2)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Table wrapper for SatelliteBonusDescriptor. It can hold any number of entries, including
    /// several with the same Level, since nothing here keys or deduplicates them.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteBonusList")]
    [XmlType(TypeName="SatelliteBonusList")]
    public class SatelliteBonusList : IExtensible
    {
        private List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor> _List = new List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor>();
        [ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"List", Order = 1)]
        public List<global::MelteLio.StrategyX.Common.Api.SatelliteBonusDescriptor> List
        {
            get { return _List; }
            set { _List = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Static values for one satellite level. The mixed int and ulong types set how large or
    /// negative each field can be on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteDescriptor")]
    [XmlType(TypeName="SatelliteDescriptor")]
    public class SatelliteDescriptor : IExtensible
    {
        private int _Level;
        [ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"Level", Order = 2)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// Declared second but numbered 1, so GoldPerHour is the first field written. In XML it is
        /// also the first element, because its Order is 1.
        /// </summary>
        private ulong _GoldPerHour;
        [ProtoMember(1, IsRequired = true, Name=@"GoldPerHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"GoldPerHour", Order = 1)]
        public ulong GoldPerHour
        {
            get { return _GoldPerHour; }
            set { _GoldPerHour = value; }
        }

        /// <summary>
        /// Unlike the other amounts, this is an int rather than a ulong. A negative value is
        /// therefore representable and costs 10 bytes.
        /// </summary>
        private int _SatelliteWeight;
        [ProtoMember(3, IsRequired = true, Name=@"SatelliteWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"SatelliteWeight", Order = 3)]
        public int SatelliteWeight
        {
            get { return _SatelliteWeight; }
            set { _SatelliteWeight = value; }
        }

        private ulong _SatelliteMaxDeposit;
        [ProtoMember(4, IsRequired = true, Name=@"SatelliteMaxDeposit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"SatelliteMaxDeposit", Order = 4)]
        public ulong SatelliteMaxDeposit
        {
            get { return _SatelliteMaxDeposit; }
            set { _SatelliteMaxDeposit = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Table wrapper for SatelliteDescriptor, with the same flattened XML and repeated tag-1
    /// encoding as the other list types.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteDescriptorList")]
    [XmlType(TypeName="SatelliteDescriptorList")]
    public class SatelliteDescriptorList : IExtensible
    {
        private List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor> _List = new List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor>();
        [ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"List", Order = 1)]
        public List<global::MelteLio.StrategyX.Common.Api.SatelliteDescriptor> List
        {
            get { return _List; }
            set { _List = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One possible satellite event for a satellite level, with its id, loot id, weight and price.
    /// The price is carried both as a type number and as two embedded messages.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SatelliteEventDescriptor")]
    [XmlType(TypeName="SatelliteEventDescriptor")]
    public class SatelliteEventDescriptor : IExtensible
    {
        /// <summary>
        /// Like EventPriceType, this is a raw int. No enum constrains which values can be sent.
        /// </summary>
        private int _SatelliteEventType;
        [ProtoMember(1, IsRequired = true, Name=@"SatelliteEventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"SatelliteEventType", Order = 1)]
        public int SatelliteEventType
        {
            get { return _SatelliteEventType; }
            set { _SatelliteEventType = value; }
        }

        private int _ForSatelliteLevel;
        [ProtoMember(2, IsRequired = true, Name=@"ForSatelliteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"ForSatelliteLevel", Order = 2)]
        public int ForSatelliteLevel
        {
            get { return _ForSatelliteLevel; }
            set { _ForSatelliteLevel = value; }
        }

        private int _EventId;
        [ProtoMember(3, IsRequired = true, Name=@"EventId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"EventId", Order = 3)]
        public int EventId
        {
            get { return _EventId; }
            set { _EventId = value; }
        }

        /// <summary>
        /// Required string under tag 4, with key byte (4 &lt;&lt; 3) | 2 = 34. Null cannot be
        /// distinguished from absent on the wire.
        /// </summary>
        private string _EventLootId;
        [ProtoMember(4, IsRequired = true, Name=@"EventLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"EventLootId", Order = 4)]
        public string EventLootId
        {
            get { return _EventLootId; }
            set { _EventLootId = value; }
        }

        /// <summary>
        /// A plain int with no bounds here. Zero or negative values are stored and sent unchanged.
        /// </summary>
        private int _InternalTypeWeight;
        [ProtoMember(5, IsRequired = true, Name=@"InternalTypeWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"InternalTypeWeight", Order = 5)]
        public int InternalTypeWeight
        {
            get { return _InternalTypeWeight; }
            set { _InternalTypeWeight = value; }
        }

        /// <summary>
        /// The meaning of this int is not defined in this class. EventPriceResources and
        /// EventPriceArmy are both required whatever it holds, so both are written every time.
        /// </summary>
        private int _EventPriceType;
        [ProtoMember(6, IsRequired = true, Name=@"EventPriceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(@"EventPriceType", Order = 6)]
        public int EventPriceType
        {
            get { return _EventPriceType; }
            set { _EventPriceType = value; }
        }

        /// <summary>
        /// Required embedded LootBag under tag 7, written length-prefixed.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.LootBag _EventPriceResources;
        [ProtoMember(7, IsRequired = true, Name=@"EventPriceResources", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"EventPriceResources", Order = 7)]
        public global::MelteLio.StrategyX.Common.Api.LootBag EventPriceResources
        {
            get { return _EventPriceResources; }
            set { _EventPriceResources = value; }
        }

        /// <summary>
        /// Required embedded ArmyState under tag 8, written length-prefixed like
        /// EventPriceResources.
        /// </summary>
        private global::MelteLio.StrategyX.Common.Api.ArmyState _EventPriceArmy;
        [ProtoMember(8, IsRequired = true, Name=@"EventPriceArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(@"EventPriceArmy", Order = 8)]
        public global::MelteLio.StrategyX.Common.Api.ArmyState EventPriceArmy
        {
            get { return _EventPriceArmy; }
            set { _EventPriceArmy = value; }
        }

        /// <summary>
        /// Same lazily created extension storage as the other contracts. It keeps unknown tags from
        /// newer or foreign senders so they are written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
