/*
 * Plain data contracts for equipment, equipment sets, boosters and chests, which protobuf-net and
 * XmlSerializer turn into bytes or XML and back. Each class keeps private fields behind get/set
 * properties. Each property carries a protobuf field number and an XML element Order with the same
 * value, so both formats list fields in the same sequence. List wrappers such as the descriptor
 * lists and the inventory delta nest these types inside one another to form larger messages. No
 * class holds logic or validation, and each class keeps an extension object where protobuf-net
 * stores fields that no property claims.
 */
namespace MelteLio.StrategyX.Common.Api {
  /// <summary>
  /// Static description of one equipment kind: its id, slot, level cap, per-level entries, set id,
  /// tier and craft flag. Fields 1 to 3 and 5 to 7 are marked required, so protobuf-net writes them
  /// even when they hold 0, false or an EquipmentSlot of 0. Field 4 is the only one that can be
  /// absent from a message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentDescriptor")]
  public class EquipmentDescriptor : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor to build instances, and protobuf-net
    /// also creates the object this way before it reads fields, so the field initializers below run
    /// before any data is applied.
    /// </summary>
    public EquipmentDescriptor() {}
    
    /// <summary>
    /// Because the XmlElement attributes here set Order, XmlSerializer requires every serialized
    /// member of the class to set Order too, so any new property needs both a fresh field number
    /// and a matching Order.
    /// </summary>
    private string _CroppedId;
    /// <summary>
    /// A string is written as a length-prefixed UTF-8 field 1. Being required, an empty string
    /// still produces a field 1 entry with length 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CroppedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CroppedId", Order = 1)]
    public string CroppedId
    {
      get { return _CroppedId; }
      set { _CroppedId = value; }
    }

    private EquipmentSlot _EquipmentSlot;
    /// <summary>
    /// TwosComplement on an enum writes its underlying number as an ordinary varint. A value from 0
    /// to 127 takes one byte, and a negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipmentSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "EquipmentSlot", Order = 2)]
    public EquipmentSlot EquipmentSlot
    {
      get { return _EquipmentSlot; }
      set { _EquipmentSlot = value; }
    }

    private int _MaxLevel;
    /// <summary>
    /// Written as a standard int32 varint. For example, 5 takes one byte, 300 takes two bytes (0xAC
    /// 0x02), and any negative number takes ten bytes because it is sign-extended to 64 bits first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "MaxLevel", Order = 3)]
    public int MaxLevel
    {
      get { return _MaxLevel; }
      set { _MaxLevel = value; }
    }

    /// <summary>
    /// Starts as an empty list, so callers can Add to it without a null check. Entries read from a
    /// message are added to whatever list this property returns. Each element is written as its own
    /// field-4 entry holding a nested EquipmentLevelDescriptor, because message types cannot be
    /// packed.
    /// </summary>
    private global::System.Collections.Generic.List<EquipmentLevelDescriptor> _Levels = new global::System.Collections.Generic.List<EquipmentLevelDescriptor>();
    /// <summary>
    /// Not marked required, so an empty list writes nothing. Reading a message with no field-4
    /// entries therefore leaves an empty list, and the two cases look the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"Levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Levels", Order = 4)]
    public global::System.Collections.Generic.List<EquipmentLevelDescriptor> Levels
    {
      get { return _Levels; }
      set { _Levels = value; }
    }

    private string _CroppedSetId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CroppedSetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CroppedSetId", Order = 5)]
    public string CroppedSetId
    {
      get { return _CroppedSetId; }
      set { _CroppedSetId = value; }
    }

    private int _Tier;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Tier", Order = 6)]
    public int Tier
    {
      get { return _Tier; }
      set { _Tier = value; }
    }

    private bool _CanCraft;
    /// <summary>
    /// A bool is written as a one-byte varint, 0 or 1. Being required, false is written too, so a
    /// reader cannot tell false apart from an absent value only by how it decodes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"CanCraft", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CanCraft", Order = 7)]
    public bool CanCraft
    {
      get { return _CanCraft; }
      set { _CanCraft = value; }
    }
    /// <summary>
    /// Holds fields from a message whose numbers no property here claims, so they survive a read
    /// and are written back on the next save. It stays null until protobuf-net asks for it with
    /// createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so the method is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject allocates the store into the ref field on first
    /// demand when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper whose only content is a repeated field 1 of EquipmentDescriptor, so a whole set of
  /// descriptors travels as one top-level message. Wire order matches list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentDescriptorList")]
  public class EquipmentDescriptorList : global::ProtoBuf.IExtensible
  {
    public EquipmentDescriptorList() {}
    
    private global::System.Collections.Generic.List<EquipmentDescriptor> _Descriptors = new global::System.Collections.Generic.List<EquipmentDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<EquipmentDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Snapshot of an equipment inventory: a counter, the list of held items and one separately
  /// stored CraftMemory item. Fields 1 and 3 are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerEquipmentInventorySnap")]
  [global::System.Xml.Serialization.XmlType(TypeName="ServerEquipmentInventorySnap")]
  public class ServerEquipmentInventorySnap : global::ProtoBuf.IExtensible
  {
    public ServerEquipmentInventorySnap() {}
    
    /// <summary>
    /// A long is written as an int64 varint. A value of 0 is still written because the field is
    /// required, and a negative value takes ten bytes.
    /// </summary>
    private long _CurrentEquipmentNumber;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurrentEquipmentNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CurrentEquipmentNumber", Order = 1)]
    public long CurrentEquipmentNumber
    {
      get { return _CurrentEquipmentNumber; }
      set { _CurrentEquipmentNumber = value; }
    }

    /// <summary>
    /// With XmlElement on a list, XmlSerializer writes each item as its own List element with no
    /// wrapper element around them. protobuf-net likewise writes one field-2 entry per item.
    /// </summary>
    private global::System.Collections.Generic.List<EquipmentItem> _List = new global::System.Collections.Generic.List<EquipmentItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "List", Order = 2)]
    public global::System.Collections.Generic.List<EquipmentItem> List
    {
      get { return _List; }
      set { _List = value; }
    }

    /// <summary>
    /// Single nested message rather than a list entry. protobuf-net writes it as a length-prefixed
    /// EquipmentItem under field 3, separate from the items in List.
    /// </summary>
    private EquipmentItem _CraftMemory;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CraftMemory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CraftMemory", Order = 3)]
    public EquipmentItem CraftMemory
    {
      get { return _CraftMemory; }
      set { _CraftMemory = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a repeated EquipmentItem field. The property shares the name of its element type,
  /// which C# allows, so uses inside this class resolve to the type in type positions and to the
  /// property elsewhere.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentItems")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentItems")]
  public class EquipmentItems : global::ProtoBuf.IExtensible
  {
    public EquipmentItems() {}
    
    private global::System.Collections.Generic.List<EquipmentItem> _EquipmentItem = new global::System.Collections.Generic.List<EquipmentItem>();
    [global::ProtoBuf.ProtoMember(1, Name=@"EquipmentItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "EquipmentItem", Order = 1)]
    public global::System.Collections.Generic.List<EquipmentItem> EquipmentItem
    {
      get { return _EquipmentItem; }
      set { _EquipmentItem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a slot with the uid of an item. Only the EquipmentItemUid is stored, not the item data,
  /// so both fields are nested or numeric values under fields 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentSlotWithItem")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentSlotWithItem")]
  public class EquipmentSlotWithItem : global::ProtoBuf.IExtensible
  {
    public EquipmentSlotWithItem() {}
    
    private EquipmentSlot _EquipmentSlot;
    /// <summary>
    /// Same encoding as the slot in EquipmentDescriptor: the enum number as a required varint under
    /// field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"EquipmentSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "EquipmentSlot", Order = 1)]
    public EquipmentSlot EquipmentSlot
    {
      get { return _EquipmentSlot; }
      set { _EquipmentSlot = value; }
    }

    private EquipmentItemUid _EquipmentItemUid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipmentItemUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "EquipmentItemUid", Order = 2)]
    public EquipmentItemUid EquipmentItemUid
    {
      get { return _EquipmentItemUid; }
      set { _EquipmentItemUid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One change to an inventory: the affected item and an EquipmentAction value. Item holds a full
  /// EquipmentItem, not just a uid, so a reader gets the item data along with the action.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentItemDelta")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentItemDelta")]
  public class EquipmentItemDelta : global::ProtoBuf.IExtensible
  {
    public EquipmentItemDelta() {}
    
    private EquipmentItem _Item;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Item", Order = 1)]
    public EquipmentItem Item
    {
      get { return _Item; }
      set { _Item = value; }
    }

    private EquipmentAction _Action;
    /// <summary>
    /// The action enum is written as a varint under field 2. Being required, an action of 0 is
    /// still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Action", Order = 2)]
    public EquipmentAction Action
    {
      get { return _Action; }
      set { _Action = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Batch of item deltas. Repeated entries keep their list order on the wire, so a reader gets the
  /// changes back in the order they were added here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentInventoryDelta")]
  [global::System.Xml.Serialization.XmlType(TypeName="EquipmentInventoryDelta")]
  public class EquipmentInventoryDelta : global::ProtoBuf.IExtensible
  {
    public EquipmentInventoryDelta() {}
    
    private global::System.Collections.Generic.List<EquipmentItemDelta> _Delta = new global::System.Collections.Generic.List<EquipmentItemDelta>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Delta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Delta", Order = 1)]
    public global::System.Collections.Generic.List<EquipmentItemDelta> Delta
    {
      get { return _Delta; }
      set { _Delta = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Description of an equipment set: id, tier, per-level entries, the ids of its component
  /// equipment, and a craft flag. Fields 1, 2 and 5 are required; the two lists may be empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="SetDescriptor")]
  public class SetDescriptor : global::ProtoBuf.IExtensible
  {
    public SetDescriptor() {}
    
    private string _CroppedId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CroppedId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CroppedId", Order = 1)]
    public string CroppedId
    {
      get { return _CroppedId; }
      set { _CroppedId = value; }
    }

    private int _Tier;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Tier", Order = 2)]
    public int Tier
    {
      get { return _Tier; }
      set { _Tier = value; }
    }

    private global::System.Collections.Generic.List<SetLevelDescriptor> _Levels = new global::System.Collections.Generic.List<SetLevelDescriptor>();
    [global::ProtoBuf.ProtoMember(3, Name=@"Levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Levels", Order = 3)]
    public global::System.Collections.Generic.List<SetLevelDescriptor> Levels
    {
      get { return _Levels; }
      set { _Levels = value; }
    }

    /// <summary>
    /// Each string is written as its own field-4 entry, because strings cannot be packed. The list
    /// keeps duplicates and order, so the same id added twice is written twice.
    /// </summary>
    private global::System.Collections.Generic.List<string> _EquipmentComponentsCroppedIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(4, Name=@"EquipmentComponentsCroppedIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "EquipmentComponentsCroppedIds", Order = 4)]
    public global::System.Collections.Generic.List<string> EquipmentComponentsCroppedIds
    {
      get { return _EquipmentComponentsCroppedIds; }
      set { _EquipmentComponentsCroppedIds = value; }
    }

    private bool _CanCraft;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CanCraft", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CanCraft", Order = 5)]
    public bool CanCraft
    {
      get { return _CanCraft; }
      set { _CanCraft = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One level entry of a set, holding SetId and a list of SimpleBoostValue entries. SetId is a
  /// plain string, and nothing here checks it against any SetDescriptor.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetLevelDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="SetLevelDescriptor")]
  public class SetLevelDescriptor : global::ProtoBuf.IExtensible
  {
    public SetLevelDescriptor() {}
    
    private string _SetId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "SetId", Order = 1)]
    public string SetId
    {
      get { return _SetId; }
      set { _SetId = value; }
    }

    /// <summary>
    /// Each SimpleBoostValue is a nested message under field 2. An empty list writes no entries and
    /// reads back as empty.
    /// </summary>
    private global::System.Collections.Generic.List<SimpleBoostValue> _ProvidedBoosts = new global::System.Collections.Generic.List<SimpleBoostValue>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ProvidedBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "ProvidedBoosts", Order = 2)]
    public global::System.Collections.Generic.List<SimpleBoostValue> ProvidedBoosts
    {
      get { return _ProvidedBoosts; }
      set { _ProvidedBoosts = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper whose only content is a repeated field 1 of SetDescriptor, mirroring
  /// EquipmentDescriptorList.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName="SetDescriptorList")]
  public class SetDescriptorList : global::ProtoBuf.IExtensible
  {
    public SetDescriptorList() {}
    
    private global::System.Collections.Generic.List<SetDescriptor> _Descriptors = new global::System.Collections.Generic.List<SetDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<SetDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a BuildingWithLevel with a CityCellId. Both are required nested messages, written as
  /// length-prefixed fields 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingWithLevelOnCell")]
  [global::System.Xml.Serialization.XmlType(TypeName="BuildingWithLevelOnCell")]
  public class BuildingWithLevelOnCell : global::ProtoBuf.IExtensible
  {
    public BuildingWithLevelOnCell() {}
    
    private BuildingWithLevel _BuildingWithLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BuildingWithLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "BuildingWithLevel", Order = 1)]
    public BuildingWithLevel BuildingWithLevel
    {
      get { return _BuildingWithLevel; }
      set { _BuildingWithLevel = value; }
    }

    private CityCellId _CellId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CellId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CellId", Order = 2)]
    public CityCellId CellId
    {
      get { return _CellId; }
      set { _CellId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Links a booster id string to a TimerId. The class holds no time value itself, only the timer
  /// reference under field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveBoosterCardData")]
  [global::System.Xml.Serialization.XmlType(TypeName="ActiveBoosterCardData")]
  public class ActiveBoosterCardData : global::ProtoBuf.IExtensible
  {
    public ActiveBoosterCardData() {}
    
    private string _BoosterId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BoosterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "BoosterId", Order = 1)]
    public string BoosterId
    {
      get { return _BoosterId; }
      set { _BoosterId = value; }
    }

    private TimerId _TimerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "TimerId", Order = 2)]
    public TimerId TimerId
    {
      get { return _TimerId; }
      set { _TimerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Static booster entry: id, a SimpleBoostValue, a second count and an optional text. Fields 1 to
  /// 3 are required; only TimeStr may be left out of a message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="BoosterDescriptor")]
  public class BoosterDescriptor : global::ProtoBuf.IExtensible
  {
    public BoosterDescriptor() {}
    
    private string _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Id", Order = 1)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }

    private SimpleBoostValue _Value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Value", Order = 2)]
    public SimpleBoostValue Value
    {
      get { return _Value; }
      set { _Value = value; }
    }

    /// <summary>
    /// An unsigned 64-bit varint. TwosComplement changes nothing for unsigned values. For example,
    /// 3600 takes two bytes, and the largest ulong takes ten.
    /// </summary>
    private ulong _Seconds;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Seconds", Order = 3)]
    public ulong Seconds
    {
      get { return _Seconds; }
      set { _Seconds = value; }
    }

    /// <summary>
    /// Optional field 4 whose initializer matches the DefaultValue below. protobuf-net skips
    /// writing it while it equals "", and a message without field 4 leaves "" in place. If the
    /// initializer and DefaultValue were changed apart, an object saved with "" would read back
    /// with a different value.
    /// </summary>
    private string _TimeStr = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TimeStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "TimeStr", Order = 4)]
    public string TimeStr
    {
      get { return _TimeStr; }
      set { _TimeStr = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper whose only content is a repeated field 1 of BoosterDescriptor.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoosterDescriptorsList")]
  [global::System.Xml.Serialization.XmlType(TypeName="BoosterDescriptorsList")]
  public class BoosterDescriptorsList : global::ProtoBuf.IExtensible
  {
    public BoosterDescriptorsList() {}
    
    private global::System.Collections.Generic.List<BoosterDescriptor> _Descriptors = new global::System.Collections.Generic.List<BoosterDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<BoosterDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds a list of BoostKind values and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostersReliableOnHeroPresenceList")]
  [global::System.Xml.Serialization.XmlType(TypeName="BoostersReliableOnHeroPresenceList")]
  public class BoostersReliableOnHeroPresenceList : global::ProtoBuf.IExtensible
  {
    public BoostersReliableOnHeroPresenceList() {}
    
    private global::System.Collections.Generic.List<BoostKind> _List = new global::System.Collections.Generic.List<BoostKind>();
    /// <summary>
    /// Not marked packed, so each BoostKind is written as its own field-1 varint entry. A value
    /// listed twice is written and read back twice.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "List", Order = 1)]
    public global::System.Collections.Generic.List<BoostKind> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wrapper whose only content is a repeated field 1 of ActiveBoosterCardData, in list order.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveBoosterCardDataList")]
  [global::System.Xml.Serialization.XmlType(TypeName="ActiveBoosterCardDataList")]
  public class ActiveBoosterCardDataList : global::ProtoBuf.IExtensible
  {
    public ActiveBoosterCardDataList() {}
    
    private global::System.Collections.Generic.List<ActiveBoosterCardData> _List = new global::System.Collections.Generic.List<ActiveBoosterCardData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "List", Order = 1)]
    public global::System.Collections.Generic.List<ActiveBoosterCardData> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// State with an optional open timer and a required claim flag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LokiChestState")]
  [global::System.Xml.Serialization.XmlType(TypeName="LokiChestState")]
  public class LokiChestState : global::ProtoBuf.IExtensible
  {
    public LokiChestState() {}
    
    /// <summary>
    /// Optional with a default of null. protobuf-net omits field 1 while it is null, and reading a
    /// message without field 1 leaves it null, so null round-trips as null.
    /// </summary>
    private TimerId _OpenTimer = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OpenTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "OpenTimer", Order = 1)]
    public TimerId OpenTimer
    {
      get { return _OpenTimer; }
      set { _OpenTimer = value; }
    }

    /// <summary>
    /// Required bool under field 2, written even when false.
    /// </summary>
    private bool _CanClaim;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CanClaim", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CanClaim", Order = 2)]
    public bool CanClaim
    {
      get { return _CanClaim; }
      set { _CanClaim = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares only field number 2. A field 1 arriving in a message has no property here, so it is
  /// kept in the extension object and written back on save.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyChestState")]
  [global::System.Xml.Serialization.XmlType(TypeName="DailyChestState")]
  public class DailyChestState : global::ProtoBuf.IExtensible
  {
    public DailyChestState() {}
    
    private bool _CanClaim;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CanClaim", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "CanClaim", Order = 2)]
    public bool CanClaim
    {
      get { return _CanClaim; }
      set { _CanClaim = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field numbers start at 3. Any fields 1 or 2 read from a message go to the extension object and
  /// are written back unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestsSnap")]
  [global::System.Xml.Serialization.XmlType(TypeName="ChestsSnap")]
  public class ChestsSnap : global::ProtoBuf.IExtensible
  {
    public ChestsSnap() {}
    
    /// <summary>
    /// Required nested LootBag written under field 3.
    /// </summary>
    private LootBag _DLoot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DLoot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "DLoot", Order = 3)]
    public LootBag DLoot
    {
      get { return _DLoot; }
      set { _DLoot = value; }
    }

    /// <summary>
    /// Required int32 varint under field 4. 0 is still written, and negative values take ten bytes.
    /// </summary>
    private int _LNextNumber;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LNextNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "LNextNumber", Order = 4)]
    public int LNextNumber
    {
      get { return _LNextNumber; }
      set { _LNextNumber = value; }
    }

    /// <summary>
    /// Required nested TimerId under field 5.
    /// </summary>
    private TimerId _LTimerId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"LTimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "LTimerId", Order = 5)]
    public TimerId LTimerId
    {
      get { return _LTimerId; }
      set { _LTimerId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Static chest entry: id, loot id and an unsigned open duration. All three fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LokiChestsDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="LokiChestsDescriptor")]
  public class LokiChestsDescriptor : global::ProtoBuf.IExtensible
  {
    public LokiChestsDescriptor() {}
    
    private string _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "Id", Order = 1)]
    public string Id
    {
      get { return _Id; }
      set { _Id = value; }
    }

    private string _LootId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "LootId", Order = 2)]
    public string LootId
    {
      get { return _LootId; }
      set { _LootId = value; }
    }

    /// <summary>
    /// Unsigned, so it cannot hold a negative value. It is written as a plain varint, so for
    /// example 90 takes one byte and 200 takes two.
    /// </summary>
    private uint _MinsToOpen;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MinsToOpen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement(ElementName = "MinsToOpen", Order = 3)]
    public uint MinsToOpen
    {
      get { return _MinsToOpen; }
      set { _MinsToOpen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
