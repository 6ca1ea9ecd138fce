/*
 * Declares the data contracts for snapshot messages that protobuf-net and XmlSerializer both read
 * and write: lists of map cells, resource deposits, joint attacks, city locations and names,
 * immunity times, boosts, user infos, bans, ids and help entries. The classes contain no logic.
 * Each property is a get/set pair over a backing field, and the serializers go through those
 * properties. Nesting runs from a snapshot down to its entries, for example
 * ResourceDepositsOnMapSnapshot to KingdomMapResourceCell to KingdomResourceContainer to
 * MarchMiningData. Every class keeps each XmlElement Order equal to its ProtoMember number, and
 * every class implements IExtensible so unknown protobuf fields are carried through a read and
 * rewrite.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api {
  #region Messages
  
  /// <summary>
  /// Wraps one repeated field so that a list of JointAttackInfoSnapshot items can travel as a
  /// single root message. On the wire, tag 1 appears once per item, and an empty list writes no
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JointAttacksListSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="JointAttacksListSnapshot")]
  public class JointAttacksListSnapshot : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Starts as an empty list rather than null, so a message with no tag-1 entries deserializes to
    /// an empty list. protobuf-net adds each item it reads to the list returned by the getter.
    /// </summary>
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot> _List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot>();
    /// <summary>
    /// XmlElement is placed on a collection instead of XmlArray, so XmlSerializer writes each item
    /// as its own sibling element named "List", with no wrapping element around them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.JointAttackInfoSnapshot> List {
      get { return _List; }
      set { _List = value; }
    }
    /// <summary>
    /// Stores protobuf fields whose numbers this class does not declare, so they are written back
    /// unchanged. Extensible.GetExtensionObject creates the storage only when createIfMissing is
    /// true, so the field stays null for messages with no unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it can be reached only through an IExtensible reference;
    /// protobuf-net calls it while reading and writing. The same pair of members repeats in every
    /// class below with the same behaviour.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses tags 1 and 3 with nothing at 2. Only the numbers identify fields on the wire, so
  /// renumbering either one makes existing serialized data read into the wrong member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchMiningData")]
  [System.Xml.Serialization.XmlType(TypeName="MarchMiningData")]
  public class MarchMiningData : global::ProtoBuf.IExtensible {
    private long _AttachedAt;
    private MarchMiningCharacteristics _MiningChars;
    /// <summary>
    /// TwosComplement writes the long as a plain varint, not zigzag. A small positive value such as
    /// 300 takes two bytes (0xAC 0x02), while any negative value takes ten. IsRequired makes the
    /// serializer write 0 as well instead of omitting it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AttachedAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("AttachedAt", Order = 1)]
    public long AttachedAt {
      get { return _AttachedAt; }
      set { _AttachedAt = value; }
    }
    /// <summary>
    /// A required nested message, length-prefixed under tag 3. The field has no default, so it
    /// stays null until it is assigned or read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MiningChars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("MiningChars", Order = 3)]
    public MarchMiningCharacteristics MiningChars {
      get { return _MiningChars; }
      set { _MiningChars = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes one resource holder. It has two required scalars at tags 1 and 2 and two optional
  /// nested messages at tags 4 and 5. Tag 3 is unused, so the XML Order values also skip 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"KingdomResourceContainer")]
  [System.Xml.Serialization.XmlType(TypeName="KingdomResourceContainer")]
  public class KingdomResourceContainer : global::ProtoBuf.IExtensible {
    private ulong _StoredAtLocation;
    private ResourceType _ResourceType;
    /// <summary>
    /// Explicitly null by default. A message that lacks tag 4 leaves this null after reading, so
    /// readers must check it before use.
    /// </summary>
    private MonsterIdWithLevel _HideoutOf = null;
    /// <summary>
    /// An unsigned value written as a varint. Values 0 to 127 take one byte, and ulong.MaxValue
    /// takes ten. It is written even when it is 0 because it is required.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"StoredAtLocation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("StoredAtLocation", Order = 1)]
    public ulong StoredAtLocation {
      get { return _StoredAtLocation; }
      set { _StoredAtLocation = value; }
    }
    /// <summary>
    /// The enum is written as its underlying integer in a varint under tag 2. Renumbering enum
    /// members therefore changes how stored data is read, even though the enum name stays the same.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ResourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("ResourceType", Order = 2)]
    public ResourceType ResourceType {
      get { return _ResourceType; }
      set { _ResourceType = value; }
    }

    /// <summary>
    /// IsRequired = false together with DefaultValue(null) makes tag 4 optional. A null reference
    /// produces no bytes at all, and reading without tag 4 keeps the null set by the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"HideoutOf", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("HideoutOf", Order = 4)]
    public MonsterIdWithLevel HideoutOf {
      get { return _HideoutOf; }
      set { _HideoutOf = value; }
    }
    /// <summary>
    /// Declared after the earlier properties, but only tag 5 decides its place on the wire and
    /// Order 5 decides its place in XML. Like HideoutOf, it is omitted when null and remains null
    /// when absent.
    /// </summary>
    private MarchMiningData _MiningMarchOnCell = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"MiningMarchOnCell", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [System.Xml.Serialization.XmlElement("MiningMarchOnCell", Order = 5)]
    public MarchMiningData MiningMarchOnCell {
      get { return _MiningMarchOnCell; }
      set { _MiningMarchOnCell = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a map location with the container found there. Both parts are required nested messages
  /// at tags 1 and 2, and neither has an initializer, so a new instance has both null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"KingdomMapResourceCell")]
  [System.Xml.Serialization.XmlType(TypeName="KingdomMapResourceCell")]
  public class KingdomMapResourceCell : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both backing fields start null. Code that builds a cell must assign both before serializing
    /// if the two required fields are to be present.
    /// </summary>
    private KingdomLocation _At;
    private KingdomResourceContainer _ResourceContainer;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"At", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("At", Order = 1)]
    public KingdomLocation At {
      get { return _At; }
      set { _At = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ResourceContainer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("ResourceContainer", Order = 2)]
    public KingdomResourceContainer ResourceContainer {
      get { return _ResourceContainer; }
      set { _ResourceContainer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root wrapper that carries many KingdomMapResourceCell entries as repeated tag 1. Each entry is
  /// a length-prefixed nested message that holds its own location and container.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ResourceDepositsOnMapSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="ResourceDepositsOnMapSnapshot")]
  public class ResourceDepositsOnMapSnapshot : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Initialized empty for the same reason as the other list wrappers. Assigning a new list
    /// through the setter replaces the one that protobuf-net would otherwise append into.
    /// </summary>
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> _List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.KingdomMapResourceCell> List {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a KingdomLocation with the KingdomCellObject on that cell. Both are required nested
  /// messages and neither is set by default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MapObjectWithLocation")]
  [System.Xml.Serialization.XmlType(TypeName="MapObjectWithLocation")]
  public class MapObjectWithLocation : global::ProtoBuf.IExtensible {
    private KingdomLocation _Location;
    private KingdomCellObject _ObjectOnCell;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Location", Order = 1)]
    public KingdomLocation Location {
      get { return _Location; }
      set { _Location = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ObjectOnCell", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("ObjectOnCell", Order = 2)]
    public KingdomCellObject ObjectOnCell {
      get { return _ObjectOnCell; }
      set { _ObjectOnCell = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root wrapper for MapObjectWithLocation entries, laid out the same way as the other single-list
  /// snapshots: repeated tag 1, with each item in XML as a sibling "List" element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MapCellsSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="MapCellsSnapshot")]
  public class MapCellsSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> _List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.MapObjectWithLocation> List {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Links a UserId message to a KingdomLocation. Both are nested messages under required tags 1
  /// and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UserCityLocation")]
  [System.Xml.Serialization.XmlType(TypeName="UserCityLocation")]
  public class UserCityLocation : global::ProtoBuf.IExtensible {
    private UserId _UserId;
    private KingdomLocation _CityLocation;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("UserId", Order = 1)]
    public UserId UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CityLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("CityLocation", Order = 2)]
    public KingdomLocation CityLocation {
      get { return _CityLocation; }
      set { _CityLocation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-list layout, but the property is named CityLocations, so both the protobuf name
  /// and each XML item element use "CityLocations" instead of "List".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UserCityLocationsSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="UserCityLocationsSnapshot")]
  public class UserCityLocationsSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation> _CityLocations = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"CityLocations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("CityLocations", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserCityLocation> CityLocations {
      get { return _CityLocations; }
      set { _CityLocations = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries plain strings under repeated tag 1. protobuf writes each one as a UTF-8
  /// length-prefixed value, and XML writes one "ExistingCityNames" element per string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CityNamesSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="CityNamesSnapshot")]
  public class CityNamesSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<string> _ExistingCityNames = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"ExistingCityNames", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("ExistingCityNames", Order = 1)]
    public System.Collections.Generic.List<string> ExistingCityNames {
      get { return _ExistingCityNames; }
      set { _ExistingCityNames = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Ties a UserId message at tag 1 to a long at tag 2. The file does not fix the unit or the epoch
  /// of that long.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AttackImmuneEntry")]
  [System.Xml.Serialization.XmlType(TypeName="AttackImmuneEntry")]
  public class AttackImmuneEntry : global::ProtoBuf.IExtensible {
    private UserId _UserId;
    private long _ImmuneFinishTime;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("UserId", Order = 1)]
    public UserId UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    /// <summary>
    /// A required TwosComplement varint, so 0 is written explicitly and a negative value costs ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ImmuneFinishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("ImmuneFinishTime", Order = 2)]
    public long ImmuneFinishTime {
      get { return _ImmuneFinishTime; }
      set { _ImmuneFinishTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root wrapper that holds AttackImmuneEntry items as repeated tag 1 and starts empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"AttackImmuneTimesSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="AttackImmuneTimesSnapshot")]
  public class AttackImmuneTimesSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry> _List = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.AttackImmuneEntry> List {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// An enum at tag 1 and an unsigned count at tag 2, both required varints. An Amount of 0 is
  /// therefore still written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"MonsterGeneratorToSpawn")]
  [System.Xml.Serialization.XmlType(TypeName="MonsterGeneratorToSpawn")]
  public class MonsterGeneratorToSpawn : global::ProtoBuf.IExtensible {
    private KingdomCellGeneratorType _GeneratorType;
    private ulong _Amount;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GeneratorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("GeneratorType", Order = 1)]
    public KingdomCellGeneratorType GeneratorType {
      get { return _GeneratorType; }
      set { _GeneratorType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("Amount", Order = 2)]
    public ulong Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Keeps BaseValue and ProvidedByHero as two separate ulong fields at tags 2 and 3. The class
  /// computes no combined value, so any total has to be formed by whoever reads it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BoostSnapDataByKind")]
  [System.Xml.Serialization.XmlType(TypeName="BoostSnapDataByKind")]
  public class BoostSnapDataByKind : global::ProtoBuf.IExtensible {
    private BoostKind _Kind;
    private ulong _BaseValue;
    private ulong _ProvidedByHero;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("Kind", Order = 1)]
    public BoostKind Kind {
      get { return _Kind; }
      set { _Kind = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"BaseValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("BaseValue", Order = 2)]
    public ulong BaseValue {
      get { return _BaseValue; }
      set { _BaseValue = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"ProvidedByHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("ProvidedByHero", Order = 3)]
    public ulong ProvidedByHero {
      get { return _ProvidedByHero; }
      set { _ProvidedByHero = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shares tags 2 and 3 with BoostSnapDataByKind, but tag 1 here is a nested message
  /// (length-delimited) rather than an enum (varint). Bytes written for one of these two classes
  /// cannot be read as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BoostSnapDataByProvider")]
  [System.Xml.Serialization.XmlType(TypeName="BoostSnapDataByProvider")]
  public class BoostSnapDataByProvider : global::ProtoBuf.IExtensible {
    private BoostWithProvider _ProvidedBy;
    private ulong _BaseValue;
    private ulong _ProvidedByHero;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ProvidedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("ProvidedBy", Order = 1)]
    public BoostWithProvider ProvidedBy {
      get { return _ProvidedBy; }
      set { _ProvidedBy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"BaseValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("BaseValue", Order = 2)]
    public ulong BaseValue {
      get { return _BaseValue; }
      set { _BaseValue = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"ProvidedByHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("ProvidedByHero", Order = 3)]
    public ulong ProvidedByHero {
      get { return _ProvidedByHero; }
      set { _ProvidedByHero = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds two independent repeated fields: per-kind boosts at tag 1 and per-provider boosts at tag
  /// 2. Either list can be empty, and nothing in this class links an entry in one list to an entry
  /// in the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UserBoostSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="UserBoostSnapshot")]
  public class UserBoostSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByKind> _Boosts = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByKind>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Boosts", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByKind> Boosts {
      get { return _Boosts; }
      set { _Boosts = value; }
    }
    
    /// <summary>
    /// Declared in the middle of the class after the first property, but tag 2 and Order 2 fix its
    /// position in both formats.
    /// </summary>
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByProvider> _BoostsByProvider = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByProvider>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"BoostsByProvider", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("BoostsByProvider", Order = 2)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BoostSnapDataByProvider> BoostsByProvider {
      get { return _BoostsByProvider; }
      set { _BoostsByProvider = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root wrapper for UserInfoCropped items at repeated tag 1. In XML each item becomes a
  /// "UserInfos" element.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UserInfosListSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="UserInfosListSnapshot")]
  public class UserInfosListSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> _UserInfos = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"UserInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("UserInfos", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.UserInfoCropped> UserInfos {
      get { return _UserInfos; }
      set { _UserInfos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Root wrapper for BannedSnapshotEntry items at repeated tag 1. It refers to a class declared
  /// below it, which C# allows.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BannedUsersSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="BannedUsersSnapshot")]
  public class BannedUsersSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedSnapshotEntry> _Banned = new global::System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedSnapshotEntry>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Banned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Banned", Order = 1)]
    public System.Collections.Generic.List<global::MelteLio.StrategyX.Common.Api.BannedSnapshotEntry> Banned {
      get { return _Banned; }
      set { _Banned = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"BannedSnapshotEntry")]
  [System.Xml.Serialization.XmlType(TypeName="BannedSnapshotEntry")]
  public class BannedSnapshotEntry : global::ProtoBuf.IExtensible {
    /// <summary>
    /// UserId here is a raw long written as a varint, not the UserId message used by
    /// UserCityLocation and AttackImmuneEntry. The same name therefore has a different wire type
    /// across these classes.
    /// </summary>
    private long _UserId;
    private long _CleanupTime;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("UserId", Order = 1)]
    public long UserId {
      get { return _UserId; }
      set { _UserId = value; }
    }
    /// <summary>
    /// CleanupTime is a required long varint. As with the other time-like fields, the file gives no
    /// unit.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CleanupTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("CleanupTime", Order = 2)]
    public long CleanupTime {
      get { return _CleanupTime; }
      set { _CleanupTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Serializes a List of long under tag 1 without IsPacked. protobuf-net's default is unpacked, so
  /// every id carries its own tag byte: three ids cost three keys plus their varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"UserIdsSnapshot_Obsolete")]
  [System.Xml.Serialization.XmlType(TypeName="UserIdsSnapshot_Obsolete")]
  public class UserIdsSnapshot_Obsolete : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<long> _Ids = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement("Ids", Order = 1)]
    public System.Collections.Generic.List<long> Ids {
      get { return _Ids; }
      set { _Ids = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-list shape as CityNamesSnapshot, holding strings under repeated tag 1 and "Ids"
  /// elements in XML.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SocialIdsSnapshot")]
  [System.Xml.Serialization.XmlType(TypeName="SocialIdsSnapshot")]
  public class SocialIdsSnapshot : global::ProtoBuf.IExtensible {
    private global::System.Collections.Generic.List<string> _Ids = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Ids", Order = 1)]
    public System.Collections.Generic.List<string> Ids {
      get { return _Ids; }
      set { _Ids = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One help node: three required strings, two repeated string lists and a required bool. Parent
  /// refers to another entry only as a string, and this class makes no check that it matches an
  /// existing Item.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"HelpEntry")]
  [System.Xml.Serialization.XmlType(TypeName="HelpEntry")]
  public class HelpEntry : global::ProtoBuf.IExtensible {
    private string _Item;
    private string _Parent;
    private string _Icon;
    private global::System.Collections.Generic.List<string> _Links = new global::System.Collections.Generic.List<string>();
    private global::System.Collections.Generic.List<string> _Images = new global::System.Collections.Generic.List<string>();
    private bool _IsArticle;
    /// <summary>
    /// Required string at tag 1. An empty string is still written as a key and a zero length, so
    /// readers can tell it apart from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Item", Order = 1)]
    public string Item {
      get { return _Item; }
      set { _Item = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Parent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Parent", Order = 2)]
    public string Parent {
      get { return _Parent; }
      set { _Parent = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Icon", Order = 3)]
    public string Icon {
      get { return _Icon; }
      set { _Icon = value; }
    }
    /// <summary>
    /// Links and Images are unbounded repeated strings at tags 4 and 5. They start empty and are
    /// omitted from the wire when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"Links", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Links", Order = 4)]
    public System.Collections.Generic.List<string> Links {
      get { return _Links; }
      set { _Links = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"Images", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("Images", Order = 5)]
    public System.Collections.Generic.List<string> Images {
      get { return _Images; }
      set { _Images = value; }
    }
    /// <summary>
    /// Required bool, so false is still written: one key byte for tag 6 and one value byte 0, two
    /// bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"IsArticle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("IsArticle", Order = 6)]
    public bool IsArticle {
      get { return _IsArticle; }
      set { _IsArticle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
