/*
 * Defines protobuf-net and XML contracts for chests. They cover price and probability tables per
 * chest rarity, item prices, the items each chest slot can yield with their counts, and the state
 * sent when chest data or loot changes. The types nest instead of calling each other.
 * AvailableChestItemsPerSlotList holds AvailableChestItemsPerSlot entries keyed by an int rarity,
 * each holds ChestSlotItems keyed by slot id, and each slot lists ChestAvailableItem counts.
 * ChestPricePoolCharsList and ChestContentPriceList wrap their lists the same way. Each class
 * keeps protobuf fields it does not declare in its extension object.
 */
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Groups one chest rarity with an equipment probability and a list of
    /// ChestPricePoolProbability entries. ChestRarity is a plain int, so any value is accepted, and
    /// nothing ties it to a fixed set of rarities.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPricePoolChars")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestPricePoolChars")]
    public class ChestPricePoolChars : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor, and protobuf-net can use
        /// it to build the object before reading fields. The same holds for every class in this
        /// file.
        /// </summary>
        public ChestPricePoolChars() {}
        
        private int _ChestRarity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChestRarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ChestRarity", Order=1)]
        public int ChestRarity
        {
            get { return _ChestRarity; }
            set { _ChestRarity = value; }
        }
        /// <summary>
        /// A plain double with no range check. Nothing here keeps it within 0 to 1 or relates it to
        /// the probabilities in PricePoolProbabilityList.
        /// </summary>
        private double _EquipmentProbability;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EquipmentProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"EquipmentProbability", Order=2)]
        public double EquipmentProbability
        {
            get { return _EquipmentProbability; }
            set { _EquipmentProbability = value; }
        }
        /// <summary>
        /// A repeated field with no IsRequired. An empty list writes nothing, and reading appends
        /// each tag-3 entry to the list created here. XmlSerializer writes each entry as its own
        /// PricePoolProbabilityList element with no wrapper.
        /// </summary>
        private global::System.Collections.Generic.List<ChestPricePoolProbability> _PricePoolProbabilityList = new global::System.Collections.Generic.List<ChestPricePoolProbability>();
        [global::ProtoBuf.ProtoMember(3, Name=@"PricePoolProbabilityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"PricePoolProbabilityList", Order=3)]
        public global::System.Collections.Generic.List<ChestPricePoolProbability> PricePoolProbabilityList
        {
            get { return _PricePoolProbabilityList; }
            set { _PricePoolProbabilityList = value; }
        }
        /// <summary>
        /// Keeps protobuf fields this class does not declare, so they survive a read followed by a
        /// write. It stays null until requested with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Gives the list of per-rarity tables a message of its own, so the whole table can be sent as
    /// one payload under tag 1. Nothing here prevents two entries with the same ChestRarity;
    /// duplicates are kept in stream order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPricePoolCharsList")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestPricePoolCharsList")]
    public class ChestPricePoolCharsList : global::ProtoBuf.IExtensible
    {
        public ChestPricePoolCharsList() {}
        
        private global::System.Collections.Generic.List<ChestPricePoolChars> _List = new global::System.Collections.Generic.List<ChestPricePoolChars>();
        [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"List", Order=1)]
        public global::System.Collections.Generic.List<ChestPricePoolChars> List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs an item id string with a price. Both are required and always written, even when the id
    /// is empty or the price is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestContentPrice")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestContentPrice")]
    public class ChestContentPrice : global::ProtoBuf.IExtensible
    {
        public ChestContentPrice() {}
        
        private string _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ItemId", Order=1)]
        public string ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        /// <summary>
        /// The ulong is written as an unsigned varint. For example, a price of 300 takes two bytes
        /// (AC 02), while values near the top of the ulong range take ten.
        /// </summary>
        private ulong _Price;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Price", Order=2)]
        public ulong Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps the price entries in one message. Entries keep their stream order, and repeated ItemId
    /// values are not merged or rejected.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestContentPriceList")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestContentPriceList")]
    public class ChestContentPriceList : global::ProtoBuf.IExtensible
    {
        public ChestContentPriceList() {}
        
        private global::System.Collections.Generic.List<ChestContentPrice> _List = new global::System.Collections.Generic.List<ChestContentPrice>();
        [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"List", Order=1)]
        public global::System.Collections.Generic.List<ChestContentPrice> List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Counts one item id within a slot. TotalCount is a required unsigned varint, so 0 is still
    /// written and no negative count can be sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestAvailableItem")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestAvailableItem")]
    public class ChestAvailableItem : global::ProtoBuf.IExtensible
    {
        public ChestAvailableItem() {}
        
        private string _ItemId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ItemId", Order=1)]
        public string ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        private ulong _TotalCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TotalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"TotalCount", Order=2)]
        public ulong TotalCount
        {
            get { return _TotalCount; }
            set { _TotalCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Lists what one slot can yield. SlotId is an int with no range check, and the items are kept
    /// in the order they were read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestSlotItems")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChestSlotItems")]
    public class ChestSlotItems : global::ProtoBuf.IExtensible
    {
        public ChestSlotItems() {}
        
        private int _SlotId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"SlotId", Order=1)]
        public int SlotId
        {
            get { return _SlotId; }
            set { _SlotId = value; }
        }
        /// <summary>
        /// A repeated field: an empty list writes nothing, and reading appends each tag-2 item to
        /// the list created here. The setter replaces the list outright, including with null.
        /// </summary>
        private global::System.Collections.Generic.List<ChestAvailableItem> _AvailableItems = new global::System.Collections.Generic.List<ChestAvailableItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"AvailableItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AvailableItems", Order=2)]
        public global::System.Collections.Generic.List<ChestAvailableItem> AvailableItems
        {
            get { return _AvailableItems; }
            set { _AvailableItems = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Represents the middle level of the tree. For one int rarity it holds every ChestSlotItems
    /// entry, and nothing here stops two entries for the same SlotId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AvailableChestItemsPerSlot")]
    [global::System.Xml.Serialization.XmlType(TypeName="AvailableChestItemsPerSlot")]
    public class AvailableChestItemsPerSlot : global::ProtoBuf.IExtensible
    {
        public AvailableChestItemsPerSlot() {}
        
        private int _ChestRarity;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChestRarity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ChestRarity", Order=1)]
        public int ChestRarity
        {
            get { return _ChestRarity; }
            set { _ChestRarity = value; }
        }
        private global::System.Collections.Generic.List<ChestSlotItems> _Items = new global::System.Collections.Generic.List<ChestSlotItems>();
        [global::ProtoBuf.ProtoMember(2, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Items", Order=2)]
        public global::System.Collections.Generic.List<ChestSlotItems> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Represents the outer level of the tree, one AvailableChestItemsPerSlot per list entry. It is
    /// sent as a single message under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AvailableChestItemsPerSlotList")]
    [global::System.Xml.Serialization.XmlType(TypeName="AvailableChestItemsPerSlotList")]
    public class AvailableChestItemsPerSlotList : global::ProtoBuf.IExtensible
    {
        public AvailableChestItemsPerSlotList() {}
        
        private global::System.Collections.Generic.List<AvailableChestItemsPerSlot> _List = new global::System.Collections.Generic.List<AvailableChestItemsPerSlot>();
        [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"List", Order=1)]
        public global::System.Collections.Generic.List<AvailableChestItemsPerSlot> List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are required, so a timestamp of 0 and a spin number of 0 are still written. The
    /// long is a plain varint, which makes a negative value take ten bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GachaChestDataUpdatedNotification")]
    [global::System.Xml.Serialization.XmlType(TypeName="GachaChestDataUpdatedNotification")]
    public class GachaChestDataUpdatedNotification : global::ProtoBuf.IExtensible
    {
        public GachaChestDataUpdatedNotification() {}
        
        private long _LastFreeChestActivationTicks;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="LastFreeChestActivationTicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"LastFreeChestActivationTicks", Order=1)]
        public long LastFreeChestActivationTicks
        {
            get {return _LastFreeChestActivationTicks;}
            set {_LastFreeChestActivationTicks = value;}
        }
        private int _CurrentSpinNumber;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="CurrentSpinNumber", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"CurrentSpinNumber", Order=2)]
        public int CurrentSpinNumber
        {
            get {return _CurrentSpinNumber;}
            set {_CurrentSpinNumber = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
    
    /// <summary>
    /// Reports a piece of acquired loot with the int rarity it came at and the int spin number it
    /// was taken on. All three fields are required and always written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name="GachaChestAvailableLootState")]
    [global::System.Xml.Serialization.XmlType(TypeName="GachaChestAvailableLootState")]
    public class GachaChestAvailableLootState : global::ProtoBuf.IExtensible
    {
        public GachaChestAvailableLootState() {}
        
        private int _AcquiredRarity;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="AcquiredRarity", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"AcquiredRarity", Order=1)]
        public int AcquiredRarity
        {
            get {return _AcquiredRarity;}
            set {_AcquiredRarity = value;}
        }
        /// <summary>
        /// The LootBag is written under tag 2 using its own contract. Its contents are whatever
        /// that type defines.
        /// </summary>
        private LootBag _AcquiredLoot;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="AcquiredLoot", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AcquiredLoot", Order=2)]
        public LootBag AcquiredLoot
        {
            get {return _AcquiredLoot;}
            set {_AcquiredLoot = value;}
        }
        private int _AcquiredAtSpin;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="AcquiredAtSpin", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"AcquiredAtSpin", Order=3)]
        public int AcquiredAtSpin
        {
            get {return _AcquiredAtSpin;}
            set {_AcquiredAtSpin = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
