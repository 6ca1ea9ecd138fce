/*
 * Defines plain data contracts that protobuf-net and XmlSerializer can both write and read.
 * protobuf-net goes by the ProtoMember tag numbers, and XmlSerializer goes by the XmlElement names
 * and Order values, which here match those tags. No class holds logic: each one is a set of
 * private fields behind get/set properties, plus a private slot for wire fields the class does not
 * declare. The classes nest, so one serializer call writes or reads a whole tree. For example,
 * AllianceShopItems carries AllianceShopItem entries, TutorialProgressSnap wraps a
 * TutorialProgress, and SuggestedQuestCompletedNotification embeds a
 * SuggestedQuestCountChangedNotification.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Two int counters, both marked IsRequired. That makes protobuf-net write them even when they
    /// are zero, so the receiver gets an explicit 0 instead of nothing. With TwosComplement an int
    /// is a plain varint: a NumberOfInvites of 300 goes out as tag byte 0x08 followed by 0xAC 0x02.
    /// A negative value is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UserSubmissionNumberTips")]
    [XmlType(TypeName = "UserSubmissionNumberTips")]
    public class UserSubmissionNumberTips : IExtensible
    {
        private int _NumberOfInvites;
        private int _NumberOfRequests;
        /// <summary>
        /// Keeps wire fields that this contract does not declare. It stays null until protobuf-net
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// XmlSerializer needs a parameterless constructor to build the object before filling its
        /// properties, and protobuf-net builds instances through it too, so the field initializers
        /// below run before any data is read.
        /// </summary>
        public UserSubmissionNumberTips() { }

        /// <summary>
        /// Once one member of a type carries an XmlElement Order, XmlSerializer requires every
        /// serialized member of that type to carry one. Here the Order values copy the protobuf
        /// tags, so both formats list the fields in the same sequence.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"NumberOfInvites", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("NumberOfInvites", Order = 1)]
        public int NumberOfInvites
        {
            get { return _NumberOfInvites; }
            set { _NumberOfInvites = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"NumberOfRequests", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("NumberOfRequests", Order = 2)]
        public int NumberOfRequests
        {
            get { return _NumberOfRequests; }
            set { _NumberOfRequests = value; }
        }

        /// <summary>
        /// Explicit interface member called by protobuf-net. Extensible.GetExtensionObject creates
        /// the store through the ref field only on demand. Fields with unknown tags found during a
        /// read are kept there and written back on the next serialize rather than dropped. Because
        /// the member is not public, XmlSerializer ignores it, so that extra data never appears in
        /// XML.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps one int so it can travel as a message of its own. Because the field is required, a
    /// value of 0 is still written, as tag byte 0x08 followed by 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LastAllianceNumber")]
    [XmlType(TypeName = "LastAllianceNumber")]
    public class LastAllianceNumber : IExtensible
    {
        private int _Number;
        private IExtension extensionObject;

        public LastAllianceNumber() { }

        [ProtoMember(1, IsRequired = true, Name = @"Number", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Number", Order = 1)]
        public int Number
        {
            get { return _Number; }
            set { _Number = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Its only content is repeated field 1. protobuf-net writes each AllianceShopItem as its own
    /// length-prefixed field-1 entry, so three items give three entries. An empty list writes no
    /// bytes at all, and reading such a message leaves the list empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AllianceShopItems")]
    [XmlType(TypeName = "AllianceShopItems")]
    public class AllianceShopItems : IExtensible
    {
        /// <summary>
        /// Starts as an empty list, so a new instance can be filled with Add right away.
        /// protobuf-net appends the entries it reads into this existing list.
        /// </summary>
        private List<AllianceShopItem> _Items = new List<AllianceShopItem>();
        private IExtension extensionObject;

        public AllianceShopItems() { }

        [ProtoMember(1, Name = @"Items", DataFormat = DataFormat.Default)]
        [XmlElement("Items", Order = 1)]
        public List<AllianceShopItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// All five members are required, so zero and false values are written rather than skipped.
    /// Quantity and both prices are unsigned 64-bit varints. Values up to 127 fit in one byte,
    /// while a price of 1500 needs two bytes, 0xDC 0x0B.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AllianceShopItem")]
    [XmlType(TypeName = "AllianceShopItem")]
    public class AllianceShopItem : IExtensible
    {
        private string _ItemId;
        private bool _IsLimited;
        private ulong _Quantity;
        private ulong _PrestigePointsPrice;
        private ulong _LoyaltyPointsPrice;
        private IExtension extensionObject;

        public AllianceShopItem() { }

        /// <summary>
        /// Strings use wire type 2: a byte-length prefix, then the UTF-8 text. For field 1 the tag
        /// byte is 0x0A.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ItemId", DataFormat = DataFormat.Default)]
        [XmlElement("ItemId", Order = 1)]
        public string ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }

        /// <summary>
        /// A bool is written as varint 0 or 1. Since this one is required, false is sent
        /// explicitly.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"IsLimited", DataFormat = DataFormat.Default)]
        [XmlElement("IsLimited", Order = 2)]
        public bool IsLimited
        {
            get { return _IsLimited; }
            set { _IsLimited = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Quantity", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Quantity", Order = 3)]
        public ulong Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = @"PrestigePointsPrice", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("PrestigePointsPrice", Order = 4)]
        public ulong PrestigePointsPrice
        {
            get { return _PrestigePointsPrice; }
            set { _PrestigePointsPrice = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = @"LoyaltyPointsPrice", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("LoyaltyPointsPrice", Order = 5)]
        public ulong LoyaltyPointsPrice
        {
            get { return _LoyaltyPointsPrice; }
            set { _LoyaltyPointsPrice = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a single string Id as its own message, with the same layout as
    /// AllianceShopItem.ItemId: tag byte 0x0A, then the length, then the UTF-8 bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"QuestId")]
    [XmlType(TypeName = "QuestId")]
    public class QuestId : IExtensible
    {
        private string _Id;
        private IExtension extensionObject;

        public QuestId() { }

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Two repeated lists of SuggestedQuestId plus one Recommended entry. The lists are optional on
    /// the wire and add nothing when empty. Recommended is required and is written as a nested,
    /// length-prefixed message under field 3, whose tag byte is 0x1A.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AllSuggestedQuests")]
    [XmlType(TypeName = "AllSuggestedQuests")]
    public class AllSuggestedQuests : IExtensible
    {
        /// <summary>
        /// Both lists are created up front, so their getters return an empty list rather than null
        /// unless a caller assigns null. _Recommended has no initializer and starts as null.
        /// </summary>
        private List<SuggestedQuestId> _CompletedQuestIds = new List<SuggestedQuestId>();
        private List<SuggestedQuestId> _SuggestedQuestIds = new List<SuggestedQuestId>();
        private SuggestedQuestId _Recommended;
        private IExtension extensionObject;

        public AllSuggestedQuests() { }

        [ProtoMember(1, Name = @"CompletedQuestIds", DataFormat = DataFormat.Default)]
        [XmlElement("CompletedQuestIds", Order = 1)]
        public List<SuggestedQuestId> CompletedQuestIds
        {
            get { return _CompletedQuestIds; }
            set { _CompletedQuestIds = value; }
        }

        [ProtoMember(2, Name = @"SuggestedQuestIds", DataFormat = DataFormat.Default)]
        [XmlElement("SuggestedQuestIds", Order = 2)]
        public List<SuggestedQuestId> SuggestedQuestIds
        {
            get { return _SuggestedQuestIds; }
            set { _SuggestedQuestIds = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Recommended", DataFormat = DataFormat.Default)]
        [XmlElement("Recommended", Order = 3)]
        public SuggestedQuestId Recommended
        {
            get { return _Recommended; }
            set { _Recommended = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs the list of quest ids with a nested SuggestedQuestCountChangedNotification under field
    /// 2. Serializing this message writes the inner message in full inside it, as one
    /// length-delimited block.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SuggestedQuestCompletedNotification")]
    [XmlType(TypeName = "SuggestedQuestCompletedNotification")]
    public class SuggestedQuestCompletedNotification : IExtensible
    {
        private List<SuggestedQuestId> _QuestIds = new List<SuggestedQuestId>();
        /// <summary>
        /// No initializer, so InnerNotif is null in a new instance, while _QuestIds starts as an
        /// empty list.
        /// </summary>
        private SuggestedQuestCountChangedNotification _InnerNotif;
        private IExtension extensionObject;

        public SuggestedQuestCompletedNotification() { }

        [ProtoMember(1, Name = @"QuestIds", DataFormat = DataFormat.Default)]
        [XmlElement("QuestIds", Order = 1)]
        public List<SuggestedQuestId> QuestIds
        {
            get { return _QuestIds; }
            set { _QuestIds = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"InnerNotif", DataFormat = DataFormat.Default)]
        [XmlElement("InnerNotif", Order = 2)]
        public SuggestedQuestCountChangedNotification InnerNotif
        {
            get { return _InnerNotif; }
            set { _InnerNotif = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries the completed count as a required int and the recommended quest as a required nested
    /// SuggestedQuestId. The same message is used on its own and as InnerNotif of
    /// SuggestedQuestCompletedNotification, so changing its fields changes both forms.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SuggestedQuestCountChangedNotification")]
    [XmlType(TypeName = "SuggestedQuestCountChangedNotification")]
    public class SuggestedQuestCountChangedNotification : IExtensible
    {
        private int _CompletedQuestsCount;
        private SuggestedQuestId _RecommendedQuest;
        private IExtension extensionObject;

        public SuggestedQuestCountChangedNotification() { }

        /// <summary>
        /// A varint: a count of 12 is the single byte 0x0C after tag byte 0x08.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"CompletedQuestsCount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("CompletedQuestsCount", Order = 1)]
        public int CompletedQuestsCount
        {
            get { return _CompletedQuestsCount; }
            set { _CompletedQuestsCount = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"RecommendedQuest", DataFormat = DataFormat.Default)]
        [XmlElement("RecommendedQuest", Order = 2)]
        public SuggestedQuestId RecommendedQuest
        {
            get { return _RecommendedQuest; }
            set { _RecommendedQuest = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// List wrapper for QuestDescriptor, with the same layout as AllianceShopItems: one repeated
    /// field 1 and one length-prefixed entry per descriptor.
    /// </summary>
    [Serializable, ProtoContract(Name = @"QuestDescriptorsList")]
    [XmlType(TypeName = "QuestDescriptorsList")]
    public class QuestDescriptorsList : IExtensible
    {
        private List<QuestDescriptor> _Descriptors = new List<QuestDescriptor>();
        private IExtension extensionObject;

        public QuestDescriptorsList() { }

        [ProtoMember(1, Name = @"Descriptors", DataFormat = DataFormat.Default)]
        [XmlElement("Descriptors", Order = 1)]
        public List<QuestDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The tags skip 2, 3 and 5, and the XmlElement Order values follow the same numbers;
    /// XmlSerializer only sorts by Order, so gaps are fine. If protobuf input carries fields 2, 3
    /// or 5, they end up in extensionObject rather than in a property. TriggerBuilding,
    /// TriggerUnitId and TriggerTech are optional; every other member is required.
    /// </summary>
    [Serializable, ProtoContract(Name = @"QuestDescriptor")]
    [XmlType(TypeName = "QuestDescriptor")]
    public class QuestDescriptor : IExtensible
    {
        private string _Id;
        private string _LootContainerId;
        private QuestTrigger _TriggerAction;
        private ulong _TriggerCount;
        /// <summary>
        /// The three optional members start at the values named in their DefaultValue attributes:
        /// null, empty string and null. A new descriptor therefore writes none of them. A read that
        /// lacks them leaves these starting values in place, so a round trip returns the same
        /// object shape.
        /// </summary>
        private BuildingWithLevel _TriggerBuilding = null;
        private string _TriggerUnitId = "";
        private ResearchWithLevel _TriggerTech = null;
        private ulong _QuestWeight;
        private IExtension extensionObject;

        public QuestDescriptor() { }

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// LootContainerId is field 4 with wire type 2, so its tag byte is 0x22.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"LootContainerId", DataFormat = DataFormat.Default)]
        [XmlElement("LootContainerId", Order = 4)]
        public string LootContainerId
        {
            get { return _LootContainerId; }
            set { _LootContainerId = value; }
        }

        /// <summary>
        /// Required and written as a varint. Like TriggerCount, it is sent on every serialize,
        /// unlike the optional trigger targets that follow.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = @"TriggerAction", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TriggerAction", Order = 6)]
        public QuestTrigger TriggerAction
        {
            get { return _TriggerAction; }
            set { _TriggerAction = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"TriggerCount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TriggerCount", Order = 7)]
        public ulong TriggerCount
        {
            get { return _TriggerCount; }
            set { _TriggerCount = value; }
        }

        /// <summary>
        /// Optional with DefaultValue(null). Field 8 appears on the wire only when a
        /// BuildingWithLevel is assigned, and the XML element is likewise left out while the value
        /// is null.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"TriggerBuilding", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("TriggerBuilding", Order = 8)]
        public BuildingWithLevel TriggerBuilding
        {
            get { return _TriggerBuilding; }
            set { _TriggerBuilding = value; }
        }

        /// <summary>
        /// DefaultValue("") matches the field initializer, and protobuf-net skips a value equal to
        /// its default. An empty TriggerUnitId is therefore never sent, and a read with no field 9
        /// keeps the initializer's empty string. A null value is not written either, so after a
        /// round trip it comes back as an empty string.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"TriggerUnitId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("TriggerUnitId", Order = 9)]
        public string TriggerUnitId
        {
            get { return _TriggerUnitId; }
            set { _TriggerUnitId = value; }
        }

        /// <summary>
        /// Optional like TriggerBuilding: field 10 is written only when a ResearchWithLevel is set.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = @"TriggerTech", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("TriggerTech", Order = 10)]
        public ResearchWithLevel TriggerTech
        {
            get { return _TriggerTech; }
            set { _TriggerTech = value; }
        }

        /// <summary>
        /// Required, so a weight of 0 is still sent. Field 11 as a varint has tag byte 0x58; any
        /// field number up to 15 keeps its tag to a single byte.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name = @"QuestWeight", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("QuestWeight", Order = 11)]
        public ulong QuestWeight
        {
            get { return _QuestWeight; }
            set { _QuestWeight = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A required int Progress plus a repeated list of TutorialProgressPair under field 2.
    /// TutorialProgressSnap embeds this whole message under its own field 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TutorialProgress")]
    [XmlType(TypeName = "TutorialProgress")]
    public class TutorialProgress : IExtensible
    {
        private int _Progress;
        /// <summary>
        /// Starts empty and is filled by append during a read. An empty list writes nothing, so
        /// only Progress reaches the wire.
        /// </summary>
        private List<TutorialProgressPair> _TutorialProgressEx = new List<TutorialProgressPair>();
        private IExtension extensionObject;

        public TutorialProgress() { }

        [ProtoMember(1, IsRequired = true, Name = @"Progress", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Progress", Order = 1)]
        public int Progress
        {
            get { return _Progress; }
            set { _Progress = value; }
        }

        [ProtoMember(2, Name = @"TutorialProgressEx", DataFormat = DataFormat.Default)]
        [XmlElement("TutorialProgressEx", Order = 2)]
        public List<TutorialProgressPair> TutorialProgressEx
        {
            get { return _TutorialProgressEx; }
            set { _TutorialProgressEx = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three required members. Location and Troops use DataFormat.Default and are written as nested
    /// messages, while GeneratorType is a TwosComplement varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TutorialReportRequest")]
    [XmlType(TypeName = "TutorialReportRequest")]
    public class TutorialReportRequest : IExtensible
    {
        private KingdomLocation _Location;
        private KingdomCellGeneratorType _GeneratorType;
        private Troop _Troops;
        private IExtension extensionObject;

        public TutorialReportRequest() { }

        [ProtoMember(1, IsRequired = true, Name = @"Location", DataFormat = DataFormat.Default)]
        [XmlElement("Location", Order = 1)]
        public KingdomLocation Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"GeneratorType", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("GeneratorType", Order = 2)]
        public KingdomCellGeneratorType GeneratorType
        {
            get { return _GeneratorType; }
            set { _GeneratorType = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"Troops", DataFormat = DataFormat.Default)]
        [XmlElement("Troops", Order = 3)]
        public Troop Troops
        {
            get { return _Troops; }
            set { _Troops = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Bundles a TutorialProgress with two required flags. Progress is written first as a nested,
    /// length-prefixed message under tag byte 0x0A. Each flag follows as varint 0 or 1, sent even
    /// when false.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TutorialProgressSnap")]
    [XmlType(TypeName = "TutorialProgressSnap")]
    public class TutorialProgressSnap : IExtensible
    {
        private TutorialProgress _Progress;
        private bool _IsNameSet;
        private bool _IsReportCreated;
        private IExtension extensionObject;

        public TutorialProgressSnap() { }

        [ProtoMember(1, IsRequired = true, Name = @"Progress", DataFormat = DataFormat.Default)]
        [XmlElement("Progress", Order = 1)]
        public TutorialProgress Progress
        {
            get { return _Progress; }
            set { _Progress = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"IsNameSet", DataFormat = DataFormat.Default)]
        [XmlElement("IsNameSet", Order = 2)]
        public bool IsNameSet
        {
            get { return _IsNameSet; }
            set { _IsNameSet = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"IsReportCreated", DataFormat = DataFormat.Default)]
        [XmlElement("IsReportCreated", Order = 3)]
        public bool IsReportCreated
        {
            get { return _IsReportCreated; }
            set { _IsReportCreated = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated field 1 of ShopItemDescriptor, with the same list-wrapper pattern as
    /// QuestDescriptorsList.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ShopItemsDescriptorsList")]
    [XmlType(TypeName = "ShopItemsDescriptorsList")]
    public class ShopItemsDescriptorsList : IExtensible
    {
        private List<ShopItemDescriptor> _Descriptors = new List<ShopItemDescriptor>();
        private IExtension extensionObject;

        public ShopItemsDescriptorsList() { }

        [ProtoMember(1, Name = @"Descriptors", DataFormat = DataFormat.Default)]
        [XmlElement("Descriptors", Order = 1)]
        public List<ShopItemDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tags go from 1 straight to 3, and the XmlElement Order values do the same. A field 2 found
    /// in protobuf input is kept in extensionObject. All eight members are marked required, so zero
    /// values in the numeric fields are written rather than skipped.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BankItemDescriptor")]
    [XmlType(TypeName = "BankItemDescriptor")]
    public class BankItemDescriptor : IExtensible
    {
        private int _Id;
        private BankBundleType2 _BundleType;
        private PriceTier _PriceTier;
        private uint _TimeLimitInSecs;
        private ulong _EstimatedPriceInGold;
        private ulong _FreeGold;
        private uint _ProfitPercent;
        private string _LootContainerId;
        private IExtension extensionObject;

        public BankItemDescriptor() { }

        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 1)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = @"BundleType", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("BundleType", Order = 3)]
        public BankBundleType2 BundleType
        {
            get { return _BundleType; }
            set { _BundleType = value; }
        }

        /// <summary>
        /// Uses the same PriceTier type as TierPriceData.Tier. This class stores only the tier
        /// value, not any amounts.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"PriceTier", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("PriceTier", Order = 4)]
        public PriceTier PriceTier
        {
            get { return _PriceTier; }
            set { _PriceTier = value; }
        }

        /// <summary>
        /// Unsigned 32-bit varint. A limit of 3600 seconds encodes as 0x90 0x1C after tag byte
        /// 0x28, which is field 5 with the varint wire type.
        /// </summary>
        [ProtoMember(5, IsRequired = true, Name = @"TimeLimitInSecs", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("TimeLimitInSecs", Order = 5)]
        public uint TimeLimitInSecs
        {
            get { return _TimeLimitInSecs; }
            set { _TimeLimitInSecs = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = @"EstimatedPriceInGold", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("EstimatedPriceInGold", Order = 6)]
        public ulong EstimatedPriceInGold
        {
            get { return _EstimatedPriceInGold; }
            set { _EstimatedPriceInGold = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = @"FreeGold", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("FreeGold", Order = 7)]
        public ulong FreeGold
        {
            get { return _FreeGold; }
            set { _FreeGold = value; }
        }

        /// <summary>
        /// An unsigned whole number, so it cannot hold a fractional or negative percentage.
        /// </summary>
        [ProtoMember(8, IsRequired = true, Name = @"ProfitPercent", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("ProfitPercent", Order = 8)]
        public uint ProfitPercent
        {
            get { return _ProfitPercent; }
            set { _ProfitPercent = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = @"LootContainerId", DataFormat = DataFormat.Default)]
        [XmlElement("LootContainerId", Order = 9)]
        public string LootContainerId
        {
            get { return _LootContainerId; }
            set { _LootContainerId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// List wrapper holding BankItemDescriptor entries under repeated field 1, following the same
    /// list pattern used above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BankItemsData")]
    [XmlType(TypeName = "BankItemsData")]
    public class BankItemsData : IExtensible
    {
        private List<BankItemDescriptor> _Descriptors = new List<BankItemDescriptor>();
        private IExtension extensionObject;

        public BankItemsData() { }

        [ProtoMember(1, Name = @"Descriptors", DataFormat = DataFormat.Default)]
        [XmlElement("Descriptors", Order = 1)]
        public List<BankItemDescriptor> Descriptors
        {
            get { return _Descriptors; }
            set { _Descriptors = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Currency is a bare int rather than a named type, so the contract accepts and writes any
    /// number there. Amount is a double, so prices may carry fractions.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PriceEntry")]
    [XmlType(TypeName = "PriceEntry")]
    public class PriceEntry : IExtensible
    {
        private int _Currency;
        private double _Amount;
        private IExtension extensionObject;

        public PriceEntry() { }

        [ProtoMember(1, IsRequired = true, Name = @"Currency", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Currency", Order = 1)]
        public int Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"Amount", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Amount", Order = 2)]
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Links one required PriceTier to a repeated list of PriceEntry, so a tier can list amounts in
    /// several currencies. An empty Prices list writes nothing, leaving only field 1 on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"TierPriceData")]
    [XmlType(TypeName = "TierPriceData")]
    public class TierPriceData : IExtensible
    {
        private PriceTier _Tier;
        private List<PriceEntry> _Prices = new List<PriceEntry>();
        private IExtension extensionObject;

        public TierPriceData() { }

        [ProtoMember(1, IsRequired = true, Name = @"Tier", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Tier", Order = 1)]
        public PriceTier Tier
        {
            get { return _Tier; }
            set { _Tier = value; }
        }

        /// <summary>
        /// Starts empty, and a read appends each PriceEntry it finds under field 2, in the order
        /// they appear.
        /// </summary>
        [ProtoMember(2, Name = @"Prices", DataFormat = DataFormat.Default)]
        [XmlElement("Prices", Order = 2)]
        public List<PriceEntry> Prices
        {
            get { return _Prices; }
            set { _Prices = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
