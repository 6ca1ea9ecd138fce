/*
 * Defines data messages that protobuf-net reads and writes as protocol buffers and that
 * XmlSerializer, through the same members, reads and writes as XML. They cover random name parts
 * and name choices, name-change notices, daily quest descriptors and state, monster descriptors
 * and a per-user report. Each class holds private fields behind get/set properties, with no logic
 * and no checks on ranges or nulls. In every class a member's ProtoMember tag and its XmlElement
 * Order hold the same number: the tag fixes the field's identity on the wire, and the Order fixes
 * its XML position. Messages nest by reference, as when a response holds three name components, a
 * list message holds descriptors, a quest container holds quest infos and a report holds user and
 * hero data. Every class implements IExtensible, so unknown field numbers met while reading are
 * kept and written back out unchanged.
 */
namespace MelteLio.StrategyX.Common.Api {
  
    #region Messages
    /// <summary>
    /// Particle which is attached to the name of user
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Particle")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"Particle")]
    [global::System.Serializable]
    public class Particle : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Default format for a string gives a length-delimited UTF-8 field; with tag 1 the key byte
      /// is (1 &lt;&lt; 3) | 2 = 0x0A, followed by the byte length and then the bytes.
      /// </summary>
      private string _Word;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Word", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"Word")]
      public string Word {
        get { return _Word; }
        set { _Word = value; }
      }
      /// <summary>
      /// TwosComplement writes the int as a plain varint, not zigzag: 5 takes one byte, 300 takes
      /// two (0xAC 0x02), and any negative value such as -1 takes ten because it is sign-extended
      /// to 64 bits. IsRequired makes a 0 still go out, as key 0x10 plus 0x00.
      /// </summary>
      private int _RelativeIndex;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RelativeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"RelativeIndex")]
      public int RelativeIndex {
        get { return _RelativeIndex; }
        set { _RelativeIndex = value; }
      }
      /// <summary>
      /// Starts null and is filled only when unknown fields arrive or an extension is requested; it
      /// is passed by ref so Extensible can create it lazily when createIfMissing is true, and
      /// otherwise return what is there, which may be null.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      /// <summary>
      /// The explicit interface implementation keeps this method off the public surface, so callers
      /// reach it only through an IExtensible reference.
      /// </summary>
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Pairs an int with a string, and RandomNameResponse holds one instance per name part. Both
    /// members are required, so NameIndex is written even when it is 0, under key 0x08, and Content
    /// goes under key (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RandomNameComponent")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"RandomNameComponent")]
    [global::System.Serializable]
    public class RandomNameComponent : global::ProtoBuf.IExtensible {
      private int _NameIndex;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NameIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"NameIndex")]
      public int NameIndex {
        get { return _NameIndex; }
        set { _NameIndex = value; }
      }
      private string _Content;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"Content")]
      public string Content {
        get { return _Content; }
        set { _Content = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Each of the three parts is a nested message written length-delimited under tags 1 to 3. The
    /// Particle property is typed RandomNameComponent, not the Particle class above, so it carries
    /// NameIndex and Content rather than Word and RelativeIndex.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RandomNameResponse")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"RandomNameResponse")]
    [global::System.Serializable]
    public class RandomNameResponse : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The three component fields start null on a new instance, and nothing in this class creates
      /// them, so they hold null until a caller assigns them.
      /// </summary>
      private RandomNameComponent _FirstName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FirstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"FirstName")]
      public RandomNameComponent FirstName {
        get { return _FirstName; }
        set { _FirstName = value; }
      }
      private RandomNameComponent _LastName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"LastName")]
      public RandomNameComponent LastName {
        get { return _LastName; }
        set { _LastName = value; }
      }
      private RandomNameComponent _Particle;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Particle", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"Particle")]
      public RandomNameComponent Particle {
        get { return _Particle; }
        set { _Particle = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// ApplyChangesTo is always written, while IsMale is optional. Leaving IsMale null drops tag 2
    /// entirely, and a reader of such a payload then sees null rather than a default NBoolean.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GetRandomNameDataRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"GetRandomNameDataRequest")]
    [global::System.Serializable]
    public class GetRandomNameDataRequest : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The enum goes out as its integer value in a varint under key 0x08. The same
      /// ApplyNameChangesTo type reappears as ApplyTo in ApplyRandomNameChanges.
      /// </summary>
      private ApplyNameChangesTo _ApplyChangesTo;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ApplyChangesTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"ApplyChangesTo")]
      public ApplyNameChangesTo ApplyChangesTo {
        get { return _ApplyChangesTo; }
        set { _ApplyChangesTo = value; }
      }
      /// <summary>
      /// The null initializer matches DefaultValue(null). With IsRequired false and no value,
      /// protobuf-net writes no tag 2, and XmlSerializer writes no IsMale element, because the
      /// attribute does not set IsNullable.
      /// </summary>
      private NBoolean _IsMale = null;
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"IsMale")]
      public NBoolean IsMale {
        get { return _IsMale; }
        set { _IsMale = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Carries three ints in the same name-part slots that RandomNameResponse fills with
    /// components, plus an ApplyNameChangesTo value like the one in the request. Nothing in these
    /// classes ties the ints to any NameIndex value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ApplyRandomNameChanges")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"ApplyRandomNameChanges")]
    [global::System.Serializable]
    public class ApplyRandomNameChanges : global::ProtoBuf.IExtensible {
      /// <summary>
      /// All four members are required varints, so FirstName = 0 is still written as key 0x08
      /// followed by 0x00.
      /// </summary>
      private int _FirstName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FirstName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"FirstName")]
      public int FirstName {
        get { return _FirstName; }
        set { _FirstName = value; }
      }
      private int _LastName;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LastName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"LastName")]
      public int LastName {
        get { return _LastName; }
        set { _LastName = value; }
      }
      private int _Particle;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Particle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"Particle")]
      public int Particle {
        get { return _Particle; }
        set { _Particle = value; }
      }
      /// <summary>
      /// Tag 4 as a varint gives the key (4 &lt;&lt; 3) | 0 = 0x20, and the enum value follows as
      /// an integer.
      /// </summary>
      private ApplyNameChangesTo _ApplyTo;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ApplyTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 4, ElementName=@"ApplyTo")]
      public ApplyNameChangesTo ApplyTo {
        get { return _ApplyTo; }
        set { _ApplyTo = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Has the same single tag-1 string as CityNameChangedNotification. Protocol buffers carry no
    /// type name, so the two classes encode to identical bytes, and a reader must know from context
    /// which class to deserialize into; only their XML type names differ.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UserNameChangedNotification")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"UserNameChangedNotification")]
    [global::System.Serializable]
    public class UserNameChangedNotification : global::ProtoBuf.IExtensible {
      private string _NewName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"NewName")]
      public string NewName {
        get { return _NewName; }
        set { _NewName = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [global::ProtoBuf.ProtoContract(Name=@"CityNameChangedNotification")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"CityNameChangedNotification")]
    [global::System.Serializable]
    public class CityNameChangedNotification : global::ProtoBuf.IExtensible {
      /// <summary>
      /// A NewName of "abc" encodes as 0x0A 0x03 followed by the three ASCII bytes, exactly as the
      /// user variant would encode it.
      /// </summary>
      private string _NewName;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewName", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"NewName")]
      public string NewName {
        get { return _NewName; }
        set { _NewName = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Six required fields describe one quest type. The class stores them as given, so no member
    /// checks DropChance or MaxInPool, or compares TimeMin with TimeMax.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestTypeDescriptor")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"DailyQuestTypeDescriptor")]
    [global::System.Serializable]
    public class DailyQuestTypeDescriptor : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Uses the same ItemRarityKind enum as DailyQuestInfo.QuestRarity, written as its integer
      /// value under key 0x08.
      /// </summary>
      private ItemRarityKind _RarityType;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RarityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"RarityType")]
      public ItemRarityKind RarityType {
        get { return _RarityType; }
        set { _RarityType = value; }
      }
      /// <summary>
      /// An int varint; as with every TwosComplement int here, a negative value costs ten bytes on
      /// the wire.
      /// </summary>
      private int _DropChance;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"DropChance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"DropChance")]
      public int DropChance {
        get { return _DropChance; }
        set { _DropChance = value; }
      }
      private int _MaxInPool;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxInPool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"MaxInPool")]
      public int MaxInPool {
        get { return _MaxInPool; }
        set { _MaxInPool = value; }
      }
      private int _TimeMin;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TimeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 4, ElementName=@"TimeMin")]
      public int TimeMin {
        get { return _TimeMin; }
        set { _TimeMin = value; }
      }
      private int _TimeMax;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"TimeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 5, ElementName=@"TimeMax")]
      public int TimeMax {
        get { return _TimeMax; }
        set { _TimeMax = value; }
      }
      private string _LootId;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"LootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 6, ElementName=@"LootId")]
      public string LootId {
        get { return _LootId; }
        set { _LootId = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Each descriptor is written as its own length-delimited tag-1 entry, so an empty list writes
    /// no bytes at all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestTypeDescriptorList")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"DailyQuestTypeDescriptorList")]
    [global::System.Serializable]
    public class DailyQuestTypeDescriptorList : global::ProtoBuf.IExtensible {
      /// <summary>
      /// The list is created with the instance, and protobuf-net adds decoded items to the list the
      /// getter returns. A freshly read message with no entries therefore yields an empty list, not
      /// null.
      /// </summary>
      private global::System.Collections.Generic.List<DailyQuestTypeDescriptor> _Descriptors = new global::System.Collections.Generic.List<DailyQuestTypeDescriptor>();
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"Descriptors")]
      public global::System.Collections.Generic.List<DailyQuestTypeDescriptor> Descriptors {
        get { return _Descriptors; }
        set { _Descriptors = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Enum fields (QuestRarity, QuestState, QuestKind) go out as integer varints; QuestId,
    /// RewardContainer and TimerId go out as nested length-delimited messages; DurationInSeconds
    /// goes out as an unsigned varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"DailyQuestInfo")]
    [global::System.Serializable]
    public class DailyQuestInfo : global::ProtoBuf.IExtensible {
      private ItemRarityKind _QuestRarity;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"QuestRarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"QuestRarity")]
      public ItemRarityKind QuestRarity {
        get { return _QuestRarity; }
        set { _QuestRarity = value; }
      }
      private DailyQuestId _QuestId;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"QuestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"QuestId")]
      public DailyQuestId QuestId {
        get { return _QuestId; }
        set { _QuestId = value; }
      }
      /// <summary>
      /// A required nested reference under tag 3 (key 0x1A); it starts null on a new instance, and
      /// nothing here creates a LootBag for it.
      /// </summary>
      private LootBag _RewardContainer;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RewardContainer", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"RewardContainer")]
      public LootBag RewardContainer {
        get { return _RewardContainer; }
        set { _RewardContainer = value; }
      }
      /// <summary>
      /// For a ulong, TwosComplement is the plain unsigned varint: 3600 = 28 * 128 + 16 encodes as
      /// 0x90 0x1C. A ulong is never negative, so no ten-byte sign extension occurs.
      /// </summary>
      private ulong _DurationInSeconds;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"DurationInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 4, ElementName=@"DurationInSeconds")]
      public ulong DurationInSeconds {
        get { return _DurationInSeconds; }
        set { _DurationInSeconds = value; }
      }
      /// <summary>
      /// TimerId is the only optional member of the quest. Null omits tag 5, and a payload without
      /// tag 5 leaves it null on read, so readers see quests with no TimerId.
      /// </summary>
      private TimerId _TimerId = null;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      [global::System.Xml.Serialization.XmlElement(Order = 5, ElementName=@"TimerId")]
      public TimerId TimerId {
        get { return _TimerId; }
        set { _TimerId = value; }
      }
      private DailyQuestState _QuestState;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"QuestState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 6, ElementName=@"QuestState")]
      public DailyQuestState QuestState {
        get { return _QuestState; }
        set { _QuestState = value; }
      }
      private string _LocalizationKey;
      [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"LocalizationKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 7, ElementName=@"LocalizationKey")]
      public string LocalizationKey {
        get { return _LocalizationKey; }
        set { _LocalizationKey = value; }
      }
      /// <summary>
      /// Tag 8 as a varint gives key 0x40; the enum value follows as an integer.
      /// </summary>
      private DailyQuestKind _QuestKind;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"QuestKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 8, ElementName=@"QuestKind")]
      public DailyQuestKind QuestKind {
        get { return _QuestKind; }
        set { _QuestKind = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Quests is declared before ResetTime, but the tags and XML Order put ResetTime first.
    /// XmlSerializer writes it as the first element, and the tag, not the position in the source,
    /// identifies each field on the wire, so reordering these declarations changes neither format.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DailyQuestContainer")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"DailyQuestContainer")]
    [global::System.Serializable]
    public class DailyQuestContainer : global::ProtoBuf.IExtensible {
      /// <summary>
      /// Repeated under tag 2 and not required; each quest is its own length-delimited entry with
      /// key (2 &lt;&lt; 3) | 2 = 0x12, and the list starts empty rather than null.
      /// </summary>
      private global::System.Collections.Generic.List<DailyQuestInfo> _Quests = new global::System.Collections.Generic.List<DailyQuestInfo>();
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"Quests")]
      public global::System.Collections.Generic.List<DailyQuestInfo> Quests {
        get { return _Quests; }
        set { _Quests = value; }
      }
      
      /// <summary>
      /// A signed long under tag 1: a value below 128 takes one byte, and a negative one takes ten.
      /// </summary>
      private long _ResetTime;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ResetTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"ResetTime")]
      public long ResetTime {
        get { return _ResetTime; }
        set { _ResetTime = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// MonsterKind sits second in the source but is tag 8, and HitEnergy, IsNpc, AmountPerArea and
    /// BiomeZone follow as 9 to 12. A new member needs an unused number, 13 or above here, for both
    /// ProtoMember and XmlElement Order, since reusing a tag would make payloads written before the
    /// change decode into the wrong member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MonsterDescriptor")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"MonsterDescriptor")]
    [global::System.Serializable]
    public class MonsterDescriptor : global::ProtoBuf.IExtensible {
      private int _MonsterKindId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"MonsterKindId")]
      public int MonsterKindId {
        get { return _MonsterKindId; }
        set { _MonsterKindId = value; }
      }
      /// <summary>
      /// A string under tag 8, with key (8 &lt;&lt; 3) | 2 = 0x42. It travels alongside the int
      /// MonsterKindId, and nothing here keeps the two consistent.
      /// </summary>
      private string _MonsterKind;
      [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"MonsterKind", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 8, ElementName=@"MonsterKind")]
      public string MonsterKind {
        get { return _MonsterKind; }
        set { _MonsterKind = value; }
      }
      private int _Level;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"Level")]
      public int Level {
        get { return _Level; }
        set { _Level = value; }
      }
      /// <summary>
      /// An unsigned varint; for example, 1000 encodes as 0xE8 0x07.
      /// </summary>
      private ulong _Health;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"Health")]
      public ulong Health {
        get { return _Health; }
        set { _Health = value; }
      }
      /// <summary>
      /// A signed long, while Health is a ulong. C# defines no arithmetic operator between long and
      /// ulong, so combining the two needs an explicit conversion first.
      /// </summary>
      private long _XpPerHp;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"XpPerHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 4, ElementName=@"XpPerHp")]
      public long XpPerHp {
        get { return _XpPerHp; }
        set { _XpPerHp = value; }
      }
      private string _HitLootId;
      [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"HitLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 5, ElementName=@"HitLootId")]
      public string HitLootId {
        get { return _HitLootId; }
        set { _HitLootId = value; }
      }
      private string _DestroyLootId;
      [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DestroyLootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 6, ElementName=@"DestroyLootId")]
      public string DestroyLootId {
        get { return _DestroyLootId; }
        set { _DestroyLootId = value; }
      }
      /// <summary>
      /// Repeated strings, each written as a separate tag-7 entry with key (7 &lt;&lt; 3) | 2 =
      /// 0x3A. An empty list adds no bytes, and a list of two names adds two entries.
      /// </summary>
      private global::System.Collections.Generic.List<string> _MaterialsToShow = new global::System.Collections.Generic.List<string>();
      [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MaterialsToShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 7, ElementName=@"MaterialsToShow")]
      public global::System.Collections.Generic.List<string> MaterialsToShow {
        get { return _MaterialsToShow; }
        set { _MaterialsToShow = value; }
      }
      
      private long _HitEnergy;
      [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"HitEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 9, ElementName=@"HitEnergy")]
      public long HitEnergy {
        get { return _HitEnergy; }
        set { _HitEnergy = value; }
      }
      /// <summary>
      /// A bool in Default format is a varint 0 or 1; being required, false still goes out as key
      /// (10 &lt;&lt; 3) = 0x50 followed by 0x00.
      /// </summary>
      private bool _IsNpc;
      [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"IsNpc", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 10, ElementName=@"IsNpc")]
      public bool IsNpc {
        get { return _IsNpc; }
        set { _IsNpc = value; }
      }
      private int _AmountPerArea;
      [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"AmountPerArea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 11, ElementName=@"AmountPerArea")]
      public int AmountPerArea {
        get { return _AmountPerArea; }
        set { _AmountPerArea = value; }
      }
      /// <summary>
      /// Tag 12 gives key 12 &lt;&lt; 3 = 96 = 0x60, which still fits in one byte. Tags 1 to 15 all
      /// fit a one-byte key, and tag 16 onward needs two.
      /// </summary>
      private int _BiomeZone;
      [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"BiomeZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 12, ElementName=@"BiomeZone")]
      public int BiomeZone {
        get { return _BiomeZone; }
        set { _BiomeZone = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Mirrors DailyQuestTypeDescriptorList: repeated tag-1 entries, one per monster, and the list
    /// starts empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MonsterDescriptorList")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"MonsterDescriptorList")]
    [global::System.Serializable]
    public class MonsterDescriptorList : global::ProtoBuf.IExtensible {
      private global::System.Collections.Generic.List<MonsterDescriptor> _Descriptors = new global::System.Collections.Generic.List<MonsterDescriptor>();
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"Descriptors")]
      public global::System.Collections.Generic.List<MonsterDescriptor> Descriptors {
        get { return _Descriptors; }
        set { _Descriptors = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Uses the same tag 1 MonsterKindId and tag 2 Level as MonsterDescriptor, both int varints. A
    /// MonsterDescriptor payload read as MonsterIdWithLevel therefore yields those two values and
    /// keeps tags 3 to 12 in the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MonsterIdWithLevel")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"MonsterIdWithLevel")]
    [global::System.Serializable]
    public class MonsterIdWithLevel : global::ProtoBuf.IExtensible {
      private int _MonsterKindId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"MonsterKindId")]
      public int MonsterKindId {
        get { return _MonsterKindId; }
        set { _MonsterKindId = value; }
      }
      private int _Level;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"Level")]
      public int Level {
        get { return _Level; }
        set { _Level = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Members are declared out of tag order: UserInfo is tag 1, HeroExperienceBefore 2, HeroInfo 3
    /// and GainedHeroExperience 4, and the XML follows the same Order. HeroInfo is the only
    /// optional member and stays null when tag 3 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UserReportInfo")]
    [global::System.Xml.Serialization.XmlType(TypeName=@"UserReportInfo")]
    [global::System.Serializable]
    public class UserReportInfo : global::ProtoBuf.IExtensible {
      private HeroInfo _HeroInfo = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      [global::System.Xml.Serialization.XmlElement(Order = 3, ElementName=@"HeroInfo")]
      public HeroInfo HeroInfo {
        get { return _HeroInfo; }
        set { _HeroInfo = value; }
      }
      /// <summary>
      /// Both experience counts are ulongs encoded as unsigned varints; for example, a before value
      /// of 1000 is 0xE8 0x07 and a gained value of 250 is 0xFA 0x01.
      /// </summary>
      private ulong _HeroExperienceBefore;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HeroExperienceBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 2, ElementName=@"HeroExperienceBefore")]
      public ulong HeroExperienceBefore {
        get { return _HeroExperienceBefore; }
        set { _HeroExperienceBefore = value; }
      }
      /// <summary>
      /// A required nested message under tag 1; the class does not create it, so a new instance
      /// holds null here until it is assigned.
      /// </summary>
      private UserInfoCropped _UserInfo;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.Xml.Serialization.XmlElement(Order = 1, ElementName=@"UserInfo")]
      public UserInfoCropped UserInfo {
        get { return _UserInfo; }
        set { _UserInfo = value; }
      }
      private ulong _GainedHeroExperience;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"GainedHeroExperience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.Xml.Serialization.XmlElement(Order = 4, ElementName=@"GainedHeroExperience")]
      public ulong GainedHeroExperience {
        get { return _GainedHeroExperience; }
        set { _GainedHeroExperience = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
}
