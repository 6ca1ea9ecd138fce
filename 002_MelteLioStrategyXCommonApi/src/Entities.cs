/*
 * Defines protobuf-net message contracts, also mapped for XML serialization, for training
 * requests, army snapshots, unit weights and modifiers, inventory contents, and loot containers,
 * reports and acknowledgements. Each class is a plain bag of properties over private fields with
 * no logic of its own. ProtoMember tags fix the wire layout, and the XmlElement Order values
 * mirror those tags. Every class keeps an extension object, so data under tags it does not declare
 * is carried through a read-and-write round trip. Repeated members start as empty lists, and
 * several list-wrapper classes exist only to carry one repeated member as a message of its own.
 */
using System.Collections.Generic;
using MelteLio.StrategyX.Common;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Pairs one CombatUnitType with an unsigned Amount. Both members are marked required, so
    /// protobuf-net writes them even at their default values: an Amount of 0 is still present on
    /// the wire rather than left out.
    /// </summary>
    [ProtoContract(Name = "TrainRequest"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "TrainRequest")]
    public class TrainRequest : IExtensible
    {
        /// <summary>
        /// DataFormat.Default on an enum writes its numeric value as a varint under tag 1. Changing
        /// the tag number would make existing encoded messages decode into the wrong member or into
        /// the extension object.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "UnitType", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "UnitType")]
        public CombatUnitType UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        private CombatUnitType _UnitType;

        /// <summary>
        /// A ulong with TwosComplement is a plain varint, 7 bits per byte. For example, 5 takes one
        /// byte and 300 takes two, while ulong.MaxValue takes ten, since 64 bits need ceil(64/7) =
        /// 10 groups.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Amount")]
        public ulong Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        private ulong _Amount;

        /// <summary>
        /// Starts null and holds fields read under tags this class does not declare, so they are
        /// written back out instead of being lost. Each class below has the same store.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit implementation that protobuf-net calls. Extensible.GetExtensionObject allocates
        /// into the referenced field only when createIfMissing is true; otherwise it may hand back
        /// null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Wraps one repeated member so that a batch of Troop entries travels as a single message.
    /// Entries keep their list order on the wire.
    /// </summary>
    [ProtoContract(Name = "MultipleTroopsRequest"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "MultipleTroopsRequest")]
    public class MultipleTroopsRequest : IExtensible
    {
        /// <summary>
        /// Repeated members are not marked required. An empty list writes nothing, and reading
        /// appends each Troop found under tag 1 to the existing list.
        /// </summary>
        [ProtoMember(1, Name = "Troops", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Troops")]
        public List<Troop> Troops
        {
            get { return _Troops; }
            set { _Troops = value; }
        }
        /// <summary>
        /// Initialized so that a new or freshly read instance exposes an empty list rather than
        /// null. Assigning null through the setter drops that guarantee for later readers of the
        /// property.
        /// </summary>
        private List<Troop> _Troops = new List<Troop>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Bundles a UserArmyState with two TimerId values; all three are nested messages under tags 1
    /// to 3 and are marked required.
    /// </summary>
    [ProtoContract(Name = "ArmySnap"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "ArmySnap")]
    public class ArmySnap : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "UserArmy", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "UserArmy")]
        public UserArmyState UserArmy
        {
            get { return _UserArmy; }
            set { _UserArmy = value; }
        }
        private UserArmyState _UserArmy;

        /// <summary>
        /// TrainTimer and BeastsTrainTimer share the TimerId type and are told apart only by tags 2
        /// and 3. Swapping those numbers would swap the two timers when existing data is read.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "TrainTimer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "TrainTimer")]
        public TimerId TrainTimer
        {
            get { return _TrainTimer; }
            set { _TrainTimer = value; }
        }
        private TimerId _TrainTimer;

        [ProtoMember(3, IsRequired = true, Name = "BeastsTrainTimer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 3, ElementName = "BeastsTrainTimer")]
        public TimerId BeastsTrainTimer
        {
            get { return _BeastsTrainTimer; }
            set { _BeastsTrainTimer = value; }
        }
        private TimerId _BeastsTrainTimer;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Links a per-unit weight to a CombatUnitType. Here WeightPerUnit takes tag 1 and UnitType tag
    /// 2, the reverse of TrainRequest, and the XML order follows the same numbering.
    /// </summary>
    [ProtoContract(Name = "CombatUnitKindWeight"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CombatUnitKindWeight")]
    public class CombatUnitKindWeight : IExtensible
    {
        /// <summary>
        /// Required ulong varint, written even at 0, with the same byte lengths as
        /// TrainRequest.Amount.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "WeightPerUnit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "WeightPerUnit")]
        public ulong WeightPerUnit
        {
            get { return _WeightPerUnit; }
            set { _WeightPerUnit = value; }
        }
        private ulong _WeightPerUnit;

        [ProtoMember(2, IsRequired = true, Name = "UnitType", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "UnitType")]
        public CombatUnitType UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        private CombatUnitType _UnitType;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries a table of per-type weights as one message. Nothing here stops two entries from
    /// naming the same UnitType, so any lookup built from this list meets duplicates in list order.
    /// </summary>
    [ProtoContract(Name = "CombatUnitWeightsList"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CombatUnitWeightsList")]
    public class CombatUnitWeightsList : IExtensible
    {
        /// <summary>
        /// Optional repeated member. No entries means nothing is written, and reading appends
        /// entries in the order they appear.
        /// </summary>
        [ProtoMember(1, Name = "List", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "List")]
        public List<CombatUnitKindWeight> List
        {
            get { return _List; }
            set { _List = value; }
        }
        private List<CombatUnitKindWeight> _List = new List<CombatUnitKindWeight>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// List wrapper carrying CombatUnitDescriptor entries under tag 1, with the same empty-list and
    /// append-on-read behaviour as the other wrappers.
    /// </summary>
    [ProtoContract(Name = "CombatUnitDescriptorsList"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "CombatUnitDescriptorsList")]
    public class CombatUnitDescriptorsList : IExtensible
    {
        [ProtoMember(1, Name = "Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Descriptors")]
        public List<CombatUnitDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }
        private List<CombatUnitDescriptor> _Descriptors = new List<CombatUnitDescriptor>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Attaches a list of UnitKindModificator entries to one CombatUnitKind. The kind is required,
    /// while the list may be empty and then writes nothing.
    /// </summary>
    [ProtoContract(Name = "UnitKindModificatorsDescriptor"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "UnitKindModificatorsDescriptor")]
    public class UnitKindModificatorsDescriptor : IExtensible
    {
        /// <summary>
        /// TwosComplement on an enum still writes its numeric value as a plain varint, the same
        /// encoding the CombatUnitType members get with DataFormat.Default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "UnitKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "UnitKind")]
        public CombatUnitKind UnitKind
        {
            get { return _UnitKind; }
            set { _UnitKind = value; }
        }
        private CombatUnitKind _UnitKind;

        [ProtoMember(2, Name = "Modificators", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Modificators")]
        public List<UnitKindModificator> Modificators
        {
            get { return _Modificators; }
            set { _Modificators = value; }
        }
        private List<UnitKindModificator> _Modificators = new List<UnitKindModificator>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// List wrapper over UnitKindModificatorsDescriptor. Several descriptors may carry the same
    /// UnitKind, since nothing here merges or rejects them.
    /// </summary>
    [ProtoContract(Name = "UnitKindModificatorsDescriptorsList"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "UnitKindModificatorsDescriptorsList")]
    public class UnitKindModificatorsDescriptorsList : IExtensible
    {
        [ProtoMember(1, Name = "Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Descriptors")]
        public List<UnitKindModificatorsDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }
        private List<UnitKindModificatorsDescriptor> _Descriptors = new List<UnitKindModificatorsDescriptor>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// List wrapper over InventoryItem entries under tag 1. ServertInventorySnap uses the same tag
    /// and element type for its Items, so both encode their item lists identically.
    /// </summary>
    [ProtoContract(Name = "InventoryItems"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "InventoryItems")]
    public class InventoryItems : IExtensible
    {
        [ProtoMember(1, Name = "Items", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Items")]
        public List<InventoryItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        private List<InventoryItem> _Items = new List<InventoryItem>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Wraps a single required string so that an item id can be sent as a message of its own rather
    /// than as a bare string.
    /// </summary>
    [ProtoContract(Name = "InventoryItemId"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "InventoryItemId")]
    public class InventoryItemId : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Id")]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Id;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// List wrapper over InventoryStartItem entries, kept in the order they were added or read.
    /// </summary>
    [ProtoContract(Name = "InventoryStartItems"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "InventoryStartItems")]
    public class InventoryStartItems : IExtensible
    {
        [ProtoMember(1, Name = "Items", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Items")]
        public List<InventoryStartItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        private List<InventoryStartItem> _Items = new List<InventoryStartItem>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Describes one starting entry: an item id string, a ulong Count and an ApplyImmediately flag.
    /// All three are required, so a Count of 0 and a flag of false are still written explicitly.
    /// </summary>
    [ProtoContract(Name = "InventoryStartItem"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "InventoryStartItem")]
    public class InventoryStartItem : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "Itemid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Itemid")]
        public string Itemid
        {
            get { return _Itemid; }
            set { _Itemid = value; }
        }
        private string _Itemid;

        /// <summary>
        /// Required ulong varint. A Count of 1 is one byte, and larger counts grow by one byte per
        /// 7 bits.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Count")]
        public ulong Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private ulong _Count;

        /// <summary>
        /// A bool is written as a varint 0 or 1. Being required, false is present on the wire
        /// rather than implied by absence.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "ApplyImmediately", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 3, ElementName = "ApplyImmediately")]
        public bool ApplyImmediately
        {
            get { return _ApplyImmediately; }
            set { _ApplyImmediately = value; }
        }
        private bool _ApplyImmediately;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs a uint Date with a LootBag. Both are required and sit under tags 1 and 2.
    /// </summary>
    [ProtoContract(Name = "LootReport"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LootReport")]
    public class LootReport : IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is a plain varint. Values below 128 take one byte, and
        /// uint.MaxValue takes five.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Date")]
        public uint Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        private uint _Date;

        [ProtoMember(2, IsRequired = true, Name = "Bag", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Bag")]
        public LootBag Bag
        {
            get { return _Bag; }
            set { _Bag = value; }
        }
        private LootBag _Bag;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Holds the repeated Items list and a required CraftMemory LootBag. The list behaves like the
    /// one in InventoryItems, while CraftMemory is a separate nested message under tag 2.
    /// </summary>
    [ProtoContract(Name = "ServertInventorySnap"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "ServertInventorySnap")]
    public class ServertInventorySnap : IExtensible
    {
        [ProtoMember(1, Name = "Items", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Items")]
        public List<InventoryItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        private List<InventoryItem> _Items = new List<InventoryItem>();

        /// <summary>
        /// CraftMemory reuses the LootBag type that LootReport and LootAck also carry, so whatever
        /// reads a LootBag applies here unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "CraftMemory", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "CraftMemory")]
        public LootBag CraftMemory
        {
            get { return _CraftMemory; }
            set { _CraftMemory = value; }
        }
        private LootBag _CraftMemory;


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Returns a required Result LootBag together with an optional ErrorMessageId.
    /// </summary>
    [ProtoContract(Name = "LootAck"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LootAck")]
    public class LootAck : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "Result", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Result")]
        public LootBag Result
        {
            get { return _Result; }
            set { _Result = value; }
        }
        private LootBag _Result;

        /// <summary>
        /// Optional member with DefaultValue Empty: protobuf-net skips writing it while it equals
        /// Empty. A reader that finds no tag 2 keeps the field initializer, so Empty travels as
        /// absence.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "ErrorMessageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "ErrorMessageId"), global::System.ComponentModel.DefaultValue(MelteLio.StrategyX.Common.Api.ErrorMessageId.Empty)]
        public ErrorMessageId ErrorMessageId
        {
            get { return _ErrorMessageId; }
            set { _ErrorMessageId = value; }
        }
        /// <summary>
        /// The initializer must stay equal to the DefaultValue attribute above. If they differed, a
        /// value skipped on write because it matched the attribute would read back as the
        /// initializer's other value.
        /// </summary>
        private ErrorMessageId _ErrorMessageId = MelteLio.StrategyX.Common.Api.ErrorMessageId.Empty;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// List wrapper over LootContainerDescriptor entries under tag 1, empty by default.
    /// </summary>
    [ProtoContract(Name = "LootContainersDescriptorsList"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LootContainersDescriptorsList")]
    public class LootContainersDescriptorsList : IExtensible
    {
        [ProtoMember(1, Name = "Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Descriptors")]
        public List<LootContainerDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }
        private List<LootContainerDescriptor> _Descriptors = new List<LootContainerDescriptor>();

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Declares tags 1, 4, 5 and 6 only. Data arriving under tags 2 or 3 is not mapped to any
    /// property and is kept in the extension object. The XML Order values skip the same numbers.
    /// </summary>
    [ProtoContract(Name = "LootContainerDescriptor"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LootContainerDescriptor")]
    public class LootContainerDescriptor : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "Id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "Id")]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Id;

        /// <summary>
        /// Optional repeated SlotItem list under tag 4. An empty list writes nothing, and reading
        /// appends each slot in order.
        /// </summary>
        [ProtoMember(4, Name = "Slots", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 4, ElementName = "Slots")]
        public List<SlotItem> Slots
        {
            get { return _Slots; }
            set { _Slots = value; }
        }
        private List<SlotItem> _Slots = new List<SlotItem>();

        /// <summary>
        /// Required uint, so 0 is written explicitly rather than left to absence.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = "NumberOfWeightedDrops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 5, ElementName = "NumberOfWeightedDrops")]
        public uint NumberOfWeightedDrops
        {
            get { return _NumberOfWeightedDrops; }
            set { _NumberOfWeightedDrops = value; }
        }
        private uint _NumberOfWeightedDrops;


        /// <summary>
        /// Optional bool with DefaultValue false, written only when true. The matching initializer
        /// means an absent tag reads back as false.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = "LockedChest", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 6, ElementName = "LockedChest"), global::System.ComponentModel.DefaultValue(false)]
        public bool LockedChest
        {
            get { return _LockedChest; }
            set { _LockedChest = value; }
        }
        private bool _LockedChest = false;


        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Names an inventory item by a required string and adds optional Weight, Chance and Count
    /// values under tags 2, 3 and 5; tag 4 is not declared.
    /// </summary>
    [ProtoContract(Name = "SlotItem"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "SlotItem")]
    public class SlotItem : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "InventoryItemId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "InventoryItemId")]
        public string InventoryItemId
        {
            get { return _InventoryItemId; }
            set { _InventoryItemId = value; }
        }
        private string _InventoryItemId;

        /// <summary>
        /// Omitted from output while 0. A reader then keeps the 0u initializer, so an absent Weight
        /// and an explicit zero read the same.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Weight"), global::System.ComponentModel.DefaultValue(0L)]
        public uint Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }
        private uint _Weight = 0u;

        /// <summary>
        /// Same omit-at-zero rule as Weight: a Chance of 0 is never written, and absence reads back
        /// as 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "Chance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 3, ElementName = "Chance"), global::System.ComponentModel.DefaultValue(0L)]
        public uint Chance
        {
            get { return _Chance; }
            set { _Chance = value; }
        }
        private uint _Chance = 0u;

        /// <summary>
        /// Count is a double here, unlike the integer counts elsewhere, so it can hold fractional
        /// values. It is skipped while 0, and absence reads back as 0.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = "Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 5, ElementName = "Count"), global::System.ComponentModel.DefaultValue(0d)]
        public double Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private double _Count = 0d;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Carries a UnitType, an unsigned Delta and an int ForRuinLevel, all required. Delta is a
    /// ulong, so the value itself carries no sign.
    /// </summary>
    [ProtoContract(Name = "UnitDelta"), global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "UnitDelta")]
    public class UnitDelta : IExtensible
    {
        [ProtoMember(1, IsRequired = true, Name = "UnitType", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.Xml.Serialization.XmlElement(Order = 1, ElementName = "UnitType")]
        public CombatUnitType UnitType
        {
            get { return _UnitType; }
            set { _UnitType = value; }
        }
        private CombatUnitType _UnitType;

        /// <summary>
        /// Required ulong varint, written even when the delta is 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "Delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 2, ElementName = "Delta")]
        public ulong Delta
        {
            get { return _Delta; }
            set { _Delta = value; }
        }
        private ulong _Delta;

        /// <summary>
        /// A signed int with TwosComplement is sign-extended to 64 bits before varint encoding.
        /// Non-negative levels stay short, for example 3 takes one byte, but any negative level
        /// such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "ForRuinLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.Xml.Serialization.XmlElement(Order = 3, ElementName = "ForRuinLevel")]
        public int ForRuinLevel
        {
            get { return _ForRuinLevel; }
            set { _ForRuinLevel = value; }
        }
        private int _ForRuinLevel;

        /// <summary>
        /// Same unknown-field store as the other classes, allocated only when protobuf-net asks for
        /// it with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
