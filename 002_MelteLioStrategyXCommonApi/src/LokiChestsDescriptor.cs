/*
 * Plain message contracts that protobuf-net and XmlSerializer turn into bytes or XML and back. No
 * type here runs any logic of its own; the serializer creates each object, fills it through the
 * property setters or list getters, and reads it back through the getters. The list wrapper types
 * hold the element types defined beside them, so one list can travel as a single top-level
 * message. Every class also keeps unknown protobuf fields in a private extension slot, so fields
 * this code does not declare survive a read-modify-write cycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Wraps a repeated field in its own message, so a whole list can be sent or stored as one
  /// object. The ProtoContract and XmlType names fix the schema and XML type name apart from the C#
  /// class name.
  /// </summary>
  [Serializable, XmlType(TypeName="LokiChestsDescriptorsList"), ProtoContract(Name=@"LokiChestsDescriptorsList")]
  public class LokiChestsDescriptorsList : IExtensible
  {
    /// <summary>
    /// Starts as an empty list rather than null, so callers can add items at once. An empty list
    /// writes no protobuf field, and reading a message without the field leaves it empty.
    /// </summary>
    private List<LokiChestsDescriptor> _Descriptors = new List<LokiChestsDescriptor>();
    /// <summary>
    /// XmlElement on a collection writes each item as its own sibling Descriptors element with no
    /// wrapper element. The wire uses field number 1; the Name values only label the schema.
    /// </summary>
    [XmlElement(ElementName="Descriptors", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = DataFormat.Default)]
    public List<LokiChestsDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    /// <summary>
    /// Holds protobuf fields whose numbers this class does not declare. It stays null until the
    /// serializer meets such a field while reading.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// The explicit implementation keeps the member off the public surface; protobuf-net calls it
    /// through the interface. Passing the field by ref lets the library helper create the extension
    /// lazily and store it back, only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Same list-wrapper shape as the Loki list, holding DailyChestsDescriptor items under field 1.
  /// </summary>
  [Serializable, XmlType(TypeName="DailyChestsDescriptorsList"), ProtoContract(Name=@"DailyChestsDescriptorsList")]
  public class DailyChestsDescriptorsList : IExtensible
  {
    private List<DailyChestsDescriptor> _Descriptors = new List<DailyChestsDescriptor>();
    [XmlElement(ElementName="Descriptors", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = DataFormat.Default)]
    public List<DailyChestsDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Pairs an Id with a LootId as two required strings. Required members are written on every
  /// serialize, even when they hold their default value.
  /// </summary>
  [Serializable, XmlType(TypeName="DailyChestsDescriptor"), ProtoContract(Name=@"DailyChestsDescriptor")]
  public class DailyChestsDescriptor : IExtensible
  {
    private string _Id;
    [XmlElement(ElementName="Id", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _LootId;
    [XmlElement(ElementName="LootId", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"LootId", DataFormat = DataFormat.Default)]
    public string LootId
    {
      get { return _LootId; }
      set { _LootId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Field numbers 1, 2 and 4 are declared and 3 is not. If a stream carries a field 3,
  /// protobuf-net hands it to the extension slot instead of dropping it, and it is written out
  /// again on save.
  /// </summary>
  [Serializable, XmlType(TypeName="DailyBonusesData"), ProtoContract(Name=@"DailyBonusesData")]
  public class DailyBonusesData : IExtensible
  {
    private int _CurrentDay;
    /// <summary>
    /// TwosComplement writes an int as a plain varint. For example, 300 takes two bytes (0xAC
    /// 0x02), while any negative day such as -1 takes ten bytes, because it is sign-extended to 64
    /// bits.
    /// </summary>
    [XmlElement(ElementName="CurrentDay", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"CurrentDay", DataFormat = DataFormat.TwosComplement)]
    public int CurrentDay
    {
      get { return _CurrentDay; }
      set { _CurrentDay = value; }
    }
    /// <summary>
    /// Required, so a false value is still put on the wire rather than left out as a default.
    /// </summary>
    private bool _CanCheckInToday;
    [XmlElement(ElementName="CanCheckInToday", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"CanCheckInToday", DataFormat = DataFormat.Default)]
    public bool CanCheckInToday
    {
      get { return _CanCheckInToday; }
      set { _CanCheckInToday = value; }
    }
    private int _CurrentWeek;
    /// <summary>
    /// XML Order 4 follows Order 2, so CurrentWeek comes after CanCheckInToday in XML. The gap
    /// matches the protobuf field number and does not change the XML order.
    /// </summary>
    [XmlElement(ElementName="CurrentWeek", Order=4)]
    [ProtoMember(4, IsRequired = true, Name=@"CurrentWeek", DataFormat = DataFormat.TwosComplement)]
    public int CurrentWeek
    {
      get { return _CurrentWeek; }
      set { _CurrentWeek = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Like DailyChestsDescriptor, but with a third required string, IconId, under field 3.
  /// </summary>
  [Serializable, XmlType(TypeName="DailyBonusDescriptor"), ProtoContract(Name=@"DailyBonusDescriptor")]
  public class DailyBonusDescriptor : IExtensible
  {
    private string _Id;
    [XmlElement(ElementName="Id", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _LootId;
    [XmlElement(ElementName="LootId", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"LootId", DataFormat = DataFormat.Default)]
    public string LootId
    {
      get { return _LootId; }
      set { _LootId = value; }
    }
    private string _IconId;
    [XmlElement(ElementName="IconId", Order=3)]
    [ProtoMember(3, IsRequired = true, Name=@"IconId", DataFormat = DataFormat.Default)]
    public string IconId
    {
      get { return _IconId; }
      set { _IconId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// The property is named List and maps to the XML element and protobuf name "List"; it shadows no
  /// member, because the class has no base type besides object.
  /// </summary>
  [Serializable, XmlType(TypeName="DailyBonusDescriptorsList"), ProtoContract(Name=@"DailyBonusDescriptorsList")]
  public class DailyBonusDescriptorsList : IExtensible
  {
    private List<DailyBonusDescriptor> _List = new List<DailyBonusDescriptor>();
    [XmlElement(ElementName="List", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"List", DataFormat = DataFormat.Default)]
    public List<DailyBonusDescriptor> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// VipTimer has field 1 but is declared after VipLevel with field 2. Protobuf-net sorts members
  /// by field number, so VipTimer is written first even though it comes second in the source.
  /// </summary>
  [Serializable, XmlType(TypeName="VipStatus"), ProtoContract(Name=@"VipStatus")]
  public class VipStatus : IExtensible
  {
    private uint _VipLevel;
    /// <summary>
    /// XmlSerializer also sorts by Order, so VipTimer comes before VipLevel in XML as well. A uint
    /// with TwosComplement is an ordinary unsigned varint; levels up to 127 fit in one byte.
    /// </summary>
    [XmlElement(ElementName="VipLevel", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"VipLevel", DataFormat = DataFormat.TwosComplement)]
    public uint VipLevel
    {
      get { return _VipLevel; }
      set { _VipLevel = value; }
    }
    /// <summary>
    /// Optional, with a null default. A null timer writes no field 1, and a message without field 1
    /// reads back as null, so readers must check for null before using it.
    /// </summary>
    private TimerId _VipTimer = null;
    [XmlElement(ElementName="VipTimer", Order=1)]
    [DefaultValue(null)]
    [ProtoMember(1, IsRequired = false, Name=@"VipTimer", DataFormat = DataFormat.Default)]
    public TimerId VipTimer
    {
      get { return _VipTimer; }
      set { _VipTimer = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// One level row: a required Level number, a required Points threshold value, and an optional
  /// list of boosts.
  /// </summary>
  [Serializable, XmlType(TypeName="VipLevelDescriptor"), ProtoContract(Name=@"VipLevelDescriptor")]
  public class VipLevelDescriptor : IExtensible
  {
    private int _Level;
    [XmlElement(ElementName="Level", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Level", DataFormat = DataFormat.TwosComplement)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    private ulong _Points;
    /// <summary>
    /// For a ulong, TwosComplement is an unsigned varint. Each byte carries 7 bits, so the largest
    /// values take ten bytes.
    /// </summary>
    [XmlElement(ElementName="Points", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"Points", DataFormat = DataFormat.TwosComplement)]
    public ulong Points
    {
      get { return _Points; }
      set { _Points = value; }
    }
    /// <summary>
    /// Empty by default; a level with no boosts sends no field 3, and reading one back yields an
    /// empty list, never null.
    /// </summary>
    private List<SimpleBoostValue> _Boosts = new List<SimpleBoostValue>();
    [XmlElement(ElementName="Boosts", Order=3)]
    [ProtoMember(3, IsRequired = false, Name=@"Boosts", DataFormat = DataFormat.Default)]
    public List<SimpleBoostValue> Boosts
    {
      get { return _Boosts; }
      set { _Boosts = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// List wrapper for VipLevelDescriptor under field 1. Item order in the list is kept exactly as
  /// written, because protobuf repeated fields keep their order.
  /// </summary>
  [Serializable, XmlType(TypeName="VipLevelsDescriptorList"), ProtoContract(Name=@"VipLevelsDescriptorList")]
  public class VipLevelsDescriptorList : IExtensible
  {
    private List<VipLevelDescriptor> _Descriptors = new List<VipLevelDescriptor>();
    [XmlElement(ElementName="Descriptors", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = DataFormat.Default)]
    public List<VipLevelDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// The class name, XmlType and ProtoContract name all use the spelling Kimgdom. The serialized
  /// type name comes from the attributes, so changing only the C# class name would not change the
  /// XML or schema name.
  /// </summary>
  [Serializable, XmlType(TypeName="KimgdomEventBoost"), ProtoContract(Name=@"KimgdomEventBoost")]
  public class KimgdomEventBoost : IExtensible
  {
    private string _Id;
    [XmlElement(ElementName="Id", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Optional, with a default of zero that matches its initializer. A zero FinishTime is left off
    /// the wire and reads back as zero, so an unset time and a zero time look the same.
    /// </summary>
    private long _FinishTime = default(long);
    [XmlElement(ElementName="FinishTime", Order=2)]
    [DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name=@"FinishTime", DataFormat = DataFormat.TwosComplement)]
    public long FinishTime
    {
      get { return _FinishTime; }
      set { _FinishTime = value; }
    }
    /// <summary>
    /// Required nested message; it is written as a length-prefixed embedded message under field 3.
    /// </summary>
    private SimpleBoostValue _BoostValue;
    [XmlElement(ElementName="BoostValue", Order=3)]
    [ProtoMember(3, IsRequired = true, Name=@"BoostValue", DataFormat = DataFormat.Default)]
    public SimpleBoostValue BoostValue
    {
      get { return _BoostValue; }
      set { _BoostValue = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// List wrapper for KimgdomEventBoost under field 1, named Events in both XML and the schema.
  /// </summary>
  [Serializable, XmlType(TypeName="KimgdomEventBoostList"), ProtoContract(Name=@"KimgdomEventBoostList")]
  public class KimgdomEventBoostList : IExtensible
  {
    private List<KimgdomEventBoost> _Events = new List<KimgdomEventBoost>();
    [XmlElement(ElementName="Events", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Events", DataFormat = DataFormat.Default)]
    public List<KimgdomEventBoost> Events
    {
      get { return _Events; }
      set { _Events = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Defines an event by its Id, one boost value, a length in hours and a start weekday. All four
  /// members are required.
  /// </summary>
  [Serializable, XmlType(TypeName="KingdomEventDescriptor"), ProtoContract(Name=@"KingdomEventDescriptor")]
  public class KingdomEventDescriptor : IExtensible
  {
    private string _Id;
    [XmlElement(ElementName="Id", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = DataFormat.Default)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private SimpleBoostValue _Boost;
    [XmlElement(ElementName="Boost", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"Boost", DataFormat = DataFormat.Default)]
    public SimpleBoostValue Boost
    {
      get { return _Boost; }
      set { _Boost = value; }
    }
    private uint _DurationInHours;
    /// <summary>
    /// Unsigned varint; for example, a value of 24 encodes in one byte and 200 in two.
    /// </summary>
    [XmlElement(ElementName="DurationInHours", Order=3)]
    [ProtoMember(3, IsRequired = true, Name=@"DurationInHours", DataFormat = DataFormat.TwosComplement)]
    public uint DurationInHours
    {
      get { return _DurationInHours; }
      set { _DurationInHours = value; }
    }
    private uint _StartWeekDay;
    [XmlElement(ElementName="StartWeekDay", Order=4)]
    [ProtoMember(4, IsRequired = true, Name=@"StartWeekDay", DataFormat = DataFormat.TwosComplement)]
    public uint StartWeekDay
    {
      get { return _StartWeekDay; }
      set { _StartWeekDay = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// List wrapper for KingdomEventDescriptor entries under field 1.
  /// </summary>
  [Serializable, XmlType(TypeName="KingdomEventDescriptorsList"), ProtoContract(Name=@"KingdomEventDescriptorsList")]
  public class KingdomEventDescriptorsList : IExtensible
  {
    private List<KingdomEventDescriptor> _Descriptors = new List<KingdomEventDescriptor>();
    [XmlElement(ElementName="Descriptors", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = DataFormat.Default)]
    public List<KingdomEventDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Request carrying one enum value. TwosComplement sends the enum's underlying integer as a
  /// varint, so renumbering enum members changes what older readers decode.
  /// </summary>
  [Serializable, XmlType(TypeName="ChangeAdmissionTypeRequest"), ProtoContract(Name=@"ChangeAdmissionTypeRequest")]
  public class ChangeAdmissionTypeRequest : IExtensible
  {
    private AllianceAdmissionType _AllianceType;
    [XmlElement(ElementName="AllianceType", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"AllianceType", DataFormat = DataFormat.TwosComplement)]
    public AllianceAdmissionType AllianceType
    {
      get { return _AllianceType; }
      set { _AllianceType = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// The text and its language kind are both required, so the language field is sent even when it
  /// holds the enum's zero value.
  /// </summary>
  [Serializable, XmlType(TypeName="ChangeDescriptionRequest"), ProtoContract(Name=@"ChangeDescriptionRequest")]
  public class ChangeDescriptionRequest : IExtensible
  {
    private string _Text;
    [XmlElement(ElementName="Text", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Text", DataFormat = DataFormat.Default)]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    private LanguageKind _LanguageKind;
    [XmlElement(ElementName="LanguageKind", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"LanguageKind", DataFormat = DataFormat.TwosComplement)]
    public LanguageKind LanguageKind
    {
      get { return _LanguageKind; }
      set { _LanguageKind = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Request carrying a required subject and body, as protobuf fields 1 and 2.
  /// </summary>
  [Serializable, XmlType(TypeName="MessageToAllianceRequest"), ProtoContract(Name=@"MessageToAllianceRequest")]
  public class MessageToAllianceRequest : IExtensible
  {
    private string _Subject;
    [XmlElement(ElementName="Subject", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"Subject", DataFormat = DataFormat.Default)]
    public string Subject
    {
      get { return _Subject; }
      set { _Subject = value; }
    }
    private string _Body;
    [XmlElement(ElementName="Body", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"Body", DataFormat = DataFormat.Default)]
    public string Body
    {
      get { return _Body; }
      set { _Body = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// MemberId is a required nested message; OptionalMessage is the only optional member.
  /// </summary>
  [Serializable, XmlType(TypeName="ExpelMemberRequest"), ProtoContract(Name=@"ExpelMemberRequest")]
  public class ExpelMemberRequest : IExtensible
  {
    private UserId _MemberId;
    [XmlElement(ElementName="MemberId", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"MemberId", DataFormat = DataFormat.Default)]
    public UserId MemberId
    {
      get { return _MemberId; }
      set { _MemberId = value; }
    }
    /// <summary>
    /// The initializer matches the DefaultValue attribute, so a message left at its initial value
    /// is not written. On read, a missing field leaves the same initial value in place.
    /// </summary>
    private string _OptionalMessage = "";
    [XmlElement(ElementName="OptionalMessage", Order=2)]
    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"OptionalMessage", DataFormat = DataFormat.Default)]
    public string OptionalMessage
    {
      get { return _OptionalMessage; }
      set { _OptionalMessage = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// List wrapper for AllianceShopEvent items under field 1; the list order is the order the writer
  /// supplied.
  /// </summary>
  [Serializable, XmlType(TypeName="AllianceShopHistory"), ProtoContract(Name=@"AllianceShopHistory")]
  public class AllianceShopHistory : IExtensible
  {
    private List<AllianceShopEvent> _Events = new List<AllianceShopEvent>();
    [XmlElement(ElementName="Events", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"Events", DataFormat = DataFormat.Default)]
    public List<AllianceShopEvent> Events
    {
      get { return _Events; }
      set { _Events = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// One shop record: item Id, quantity, a flag, the user involved and a time value. All five
  /// members are required.
  /// </summary>
  [Serializable, XmlType(TypeName="AllianceShopEvent"), ProtoContract(Name=@"AllianceShopEvent")]
  public class AllianceShopEvent : IExtensible
  {
    private string _ItemId;
    [XmlElement(ElementName="ItemId", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.Default)]
    public string ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private ulong _Quantity;
    [XmlElement(ElementName="Quantity", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"Quantity", DataFormat = DataFormat.TwosComplement)]
    public ulong Quantity
    {
      get { return _Quantity; }
      set { _Quantity = value; }
    }
    private bool _IsAddedOrBought;
    /// <summary>
    /// Required bool, so false is written explicitly rather than being left out.
    /// </summary>
    [XmlElement(ElementName="IsAddedOrBought", Order=3)]
    [ProtoMember(3, IsRequired = true, Name=@"IsAddedOrBought", DataFormat = DataFormat.Default)]
    public bool IsAddedOrBought
    {
      get { return _IsAddedOrBought; }
      set { _IsAddedOrBought = value; }
    }
    private UserInfoCropped _User;
    [XmlElement(ElementName="User", Order=4)]
    [ProtoMember(4, IsRequired = true, Name=@"User", DataFormat = DataFormat.Default)]
    public UserInfoCropped User
    {
      get { return _User; }
      set { _User = value; }
    }
    private long _TimeOfEventTicks;
    /// <summary>
    /// Signed 64-bit varint. Large positive values take up to nine bytes, and any negative value
    /// takes ten.
    /// </summary>
    [XmlElement(ElementName="TimeOfEventTicks", Order=5)]
    [ProtoMember(5, IsRequired = true, Name=@"TimeOfEventTicks", DataFormat = DataFormat.TwosComplement)]
    public long TimeOfEventTicks
    {
      get { return _TimeOfEventTicks; }
      set { _TimeOfEventTicks = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Pairs an item Id with a required LimitedQuantity nested message under field 2.
  /// </summary>
  [Serializable, XmlType(TypeName="ItemPresentInTheAllianceShop"), ProtoContract(Name=@"ItemPresentInTheAllianceShop")]
  public class ItemPresentInTheAllianceShop : IExtensible
  {
    private string _ItemId;
    [XmlElement(ElementName="ItemId", Order=1)]
    [ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = DataFormat.Default)]
    public string ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    private LimitedQuantity _LimitedQuantity;
    [XmlElement(ElementName="LimitedQuantity", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"LimitedQuantity", DataFormat = DataFormat.Default)]
    public LimitedQuantity LimitedQuantity
    {
      get { return _LimitedQuantity; }
      set { _LimitedQuantity = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// List wrapper for AllianceInfo entries under field 1, named List in XML and the schema.
  /// </summary>
  [Serializable, XmlType(TypeName="AllianceNamesList"), ProtoContract(Name=@"AllianceNamesList")]
  public class AllianceNamesList : IExtensible
  {
    private List<AllianceInfo> _List = new List<AllianceInfo>();
    [XmlElement(ElementName="List", Order=1)]
    [ProtoMember(1, IsRequired = false, Name=@"List", DataFormat = DataFormat.Default)]
    public List<AllianceInfo> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Request built from an optional search string and two required integers, Start and Limit.
  /// </summary>
  [Serializable, XmlType(TypeName="GetAlliancesRequest"), ProtoContract(Name=@"GetAlliancesRequest")]
  public class GetAlliancesRequest : IExtensible
  {
    /// <summary>
    /// Optional, with an initializer that matches its DefaultValue. A value equal to that default
    /// is not sent, and a request without field 1 reads back with the initializer value.
    /// </summary>
    private string _SearchKeyWord = "";
    [XmlElement(ElementName="SearchKeyWord", Order=1)]
    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"SearchKeyWord", DataFormat = DataFormat.Default)]
    public string SearchKeyWord
    {
      get { return _SearchKeyWord; }
      set { _SearchKeyWord = value; }
    }
    private int _Start;
    /// <summary>
    /// Required ints sent as plain varints; negative values are not rejected here and would encode
    /// in ten bytes each.
    /// </summary>
    [XmlElement(ElementName="Start", Order=2)]
    [ProtoMember(2, IsRequired = true, Name=@"Start", DataFormat = DataFormat.TwosComplement)]
    public int Start
    {
      get { return _Start; }
      set { _Start = value; }
    }
    private int _Limit;
    [XmlElement(ElementName="Limit", Order=3)]
    [ProtoMember(3, IsRequired = true, Name=@"Limit", DataFormat = DataFormat.TwosComplement)]
    public int Limit
    {
      get { return _Limit; }
      set { _Limit = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

}
