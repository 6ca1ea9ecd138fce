/*
 * Defines three messages for protobuf-net that XmlSerializer can also handle. GDBundle is
 * twenty-nine lists keyed by tags 1 to 16 and 18 to 30, each item type with its own contract.
 * GDBundleHeader pairs an API version string with a 64-bit version number, and GDBytes holds a
 * single byte array. Every GDBundle list starts empty, so a newly constructed bundle returns an
 * empty list, not null, from each getter. Each class keeps unknown protobuf fields in its own
 * extension object, so they are carried through a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GDBundle")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"GDBundle")]
    public partial class GDBundle : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Leaves every list at its empty initial value. A bundle with all lists empty encodes to
        /// zero bytes, because a repeated field with no items writes nothing.
        /// </summary>
        public GDBundle() {}
        
        /// <summary>
        /// Repeated field under tag 1 with no IsRequired flag. Each BuildingDescriptor is written
        /// as its own tag-1 record, so three items give three records, and decoding adds them back
        /// in the order read.
        /// </summary>
        private global::System.Collections.Generic.List<BuildingDescriptor> _BuildingRequirements = new global::System.Collections.Generic.List<BuildingDescriptor>();
        [global::ProtoBuf.ProtoMember(1, Name=@"BuildingRequirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"BuildingRequirements", Order = 1)]
        public global::System.Collections.Generic.List<BuildingDescriptor> BuildingRequirements
        {
            get { return _BuildingRequirements; }
            // The setter swaps the whole list, null included. After that the getter returns what
            // was set, not the list made by the field initializer.
            set { _BuildingRequirements = value;; }
        }

        /// <summary>
        /// The XML Order equals the proto tag here and on every member of this class, so elements
        /// in XML appear in the same sequence as the wire numbering.
        /// </summary>
        private global::System.Collections.Generic.List<ResearchDescriptor> _ResearchRequirements = new global::System.Collections.Generic.List<ResearchDescriptor>();
        [global::ProtoBuf.ProtoMember(2, Name=@"ResearchRequirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ResearchRequirements", Order = 2)]
        public global::System.Collections.Generic.List<ResearchDescriptor> ResearchRequirements
        {
            get { return _ResearchRequirements; }
            set { _ResearchRequirements = value;; }
        }

        /// <summary>
        /// protobuf-net adds decoded items to the list already present rather than replacing it.
        /// Decoding into a bundle that already holds 2 items here and reading 3 more leaves 5.
        /// </summary>
        private global::System.Collections.Generic.List<CombatUnitDescriptor> _CombatUnitRequirements = new global::System.Collections.Generic.List<CombatUnitDescriptor>();
        [global::ProtoBuf.ProtoMember(3, Name=@"CombatUnitRequirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"CombatUnitRequirements", Order = 3)]
        public global::System.Collections.Generic.List<CombatUnitDescriptor> CombatUnitRequirements
        {
            get { return _CombatUnitRequirements; }
            set { _CombatUnitRequirements = value;; }
        }

        /// <summary>
        /// On the wire protobuf-net identifies this list only by tag 4, not by its Name string.
        /// XmlSerializer uses the XmlElement name, so editing that string changes only the XML
        /// form.
        /// </summary>
        private global::System.Collections.Generic.List<HeroLevelDescriptor> _HeroDescriptor = new global::System.Collections.Generic.List<HeroLevelDescriptor>();
        [global::ProtoBuf.ProtoMember(4, Name=@"HeroDescriptor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"HeroDescriptor", Order = 4)]
        public global::System.Collections.Generic.List<HeroLevelDescriptor> HeroDescriptor
        {
            get { return _HeroDescriptor; }
            set { _HeroDescriptor = value;; }
        }

        /// <summary>
        /// XmlElement on a List makes XmlSerializer write each item as its own MonsterDescriptors
        /// element directly inside the bundle, with no wrapping element around the group.
        /// </summary>
        private global::System.Collections.Generic.List<MonsterDescriptor> _MonsterDescriptors = new global::System.Collections.Generic.List<MonsterDescriptor>();
        [global::ProtoBuf.ProtoMember(5, Name=@"MonsterDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"MonsterDescriptors", Order = 5)]
        public global::System.Collections.Generic.List<MonsterDescriptor> MonsterDescriptors
        {
            get { return _MonsterDescriptors; }
            set { _MonsterDescriptors = value;; }
        }

        /// <summary>
        /// Tag numbers must stay unique within the class, since the number alone tells a reader
        /// which list a record belongs to.
        /// </summary>
        private global::System.Collections.Generic.List<QuestDescriptor> _QuestsDescriptors = new global::System.Collections.Generic.List<QuestDescriptor>();
        [global::ProtoBuf.ProtoMember(6, Name=@"QuestsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"QuestsDescriptors", Order = 6)]
        public global::System.Collections.Generic.List<QuestDescriptor> QuestsDescriptors
        {
            get { return _QuestsDescriptors; }
            set { _QuestsDescriptors = value;; }
        }

        private global::System.Collections.Generic.List<GemDescriptor> _GemsDescriptors = new global::System.Collections.Generic.List<GemDescriptor>();
        [global::ProtoBuf.ProtoMember(7, Name=@"GemsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"GemsDescriptors", Order = 7)]
        public global::System.Collections.Generic.List<GemDescriptor> GemsDescriptors
        {
            get { return _GemsDescriptors; }
            set { _GemsDescriptors = value;; }
        }

        /// <summary>
        /// DataFormat.Default leaves the encoding to the item type, so the layout inside each
        /// HeroTalentDescriptor record comes from that type's own contract, not from this member.
        /// </summary>
        private global::System.Collections.Generic.List<HeroTalentDescriptor> _HeroTalentsDescriptors = new global::System.Collections.Generic.List<HeroTalentDescriptor>();
        [global::ProtoBuf.ProtoMember(8, Name=@"HeroTalentsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"HeroTalentsDescriptors", Order = 8)]
        public global::System.Collections.Generic.List<HeroTalentDescriptor> HeroTalentsDescriptors
        {
            get { return _HeroTalentsDescriptors; }
            set { _HeroTalentsDescriptors = value;; }
        }

        private global::System.Collections.Generic.List<MaterialDescriptor> _MaterialDescriptors = new global::System.Collections.Generic.List<MaterialDescriptor>();
        [global::ProtoBuf.ProtoMember(9, Name=@"MaterialDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"MaterialDescriptors", Order = 9)]
        public global::System.Collections.Generic.List<MaterialDescriptor> MaterialDescriptors
        {
            get { return _MaterialDescriptors; }
            set { _MaterialDescriptors = value;; }
        }

        /// <summary>
        /// An empty list writes nothing under tag 10. A reader therefore cannot tell an empty list
        /// from one the writer never filled, and both decode to an empty list here.
        /// </summary>
        private global::System.Collections.Generic.List<CraftRecipeDescriptor> _CraftRecipeDescriptors = new global::System.Collections.Generic.List<CraftRecipeDescriptor>();
        [global::ProtoBuf.ProtoMember(10, Name=@"CraftRecipeDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"CraftRecipeDescriptors", Order = 10)]
        public global::System.Collections.Generic.List<CraftRecipeDescriptor> CraftRecipeDescriptors
        {
            get { return _CraftRecipeDescriptors; }
            set { _CraftRecipeDescriptors = value;; }
        }

        private global::System.Collections.Generic.List<EquipmentDescriptor> _EquipmentDescriptors = new global::System.Collections.Generic.List<EquipmentDescriptor>();
        [global::ProtoBuf.ProtoMember(11, Name=@"EquipmentDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"EquipmentDescriptors", Order = 11)]
        public global::System.Collections.Generic.List<EquipmentDescriptor> EquipmentDescriptors
        {
            get { return _EquipmentDescriptors; }
            set { _EquipmentDescriptors = value;; }
        }

        /// <summary>
        /// The item type, SetDescriptor, decides how each entry is encoded. The property name
        /// EquipmentSetsDescriptors only sets the protobuf-net Name and the XML element.
        /// </summary>
        private global::System.Collections.Generic.List<SetDescriptor> _EquipmentSetsDescriptors = new global::System.Collections.Generic.List<SetDescriptor>();
        [global::ProtoBuf.ProtoMember(12, Name=@"EquipmentSetsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"EquipmentSetsDescriptors", Order = 12)]
        public global::System.Collections.Generic.List<SetDescriptor> EquipmentSetsDescriptors
        {
            get { return _EquipmentSetsDescriptors; }
            set { _EquipmentSetsDescriptors = value;; }
        }

        private global::System.Collections.Generic.List<VipLevelDescriptor> _VipLevelsDescriptors = new global::System.Collections.Generic.List<VipLevelDescriptor>();
        [global::ProtoBuf.ProtoMember(13, Name=@"VipLevelsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"VipLevelsDescriptors", Order = 13)]
        public global::System.Collections.Generic.List<VipLevelDescriptor> VipLevelsDescriptors
        {
            get { return _VipLevelsDescriptors; }
            set { _VipLevelsDescriptors = value;; }
        }

        private global::System.Collections.Generic.List<UnitKindModificatorsDescriptor> _UnitKindModificatorDescriptors = new global::System.Collections.Generic.List<UnitKindModificatorsDescriptor>();
        [global::ProtoBuf.ProtoMember(14, Name=@"UnitKindModificatorDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"UnitKindModificatorDescriptors", Order = 14)]
        public global::System.Collections.Generic.List<UnitKindModificatorsDescriptor> UnitKindModificatorDescriptors
        {
            get { return _UnitKindModificatorDescriptors; }
            set { _UnitKindModificatorDescriptors = value;; }
        }

        /// <summary>
        /// Only tags that match no member go into the extension store. Items of a known list such
        /// as this one always land in the list itself.
        /// </summary>
        private global::System.Collections.Generic.List<ShopItemDescriptor> _ShopItemsDescriptors = new global::System.Collections.Generic.List<ShopItemDescriptor>();
        [global::ProtoBuf.ProtoMember(15, Name=@"ShopItemsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ShopItemsDescriptors", Order = 15)]
        public global::System.Collections.Generic.List<ShopItemDescriptor> ShopItemsDescriptors
        {
            get { return _ShopItemsDescriptors; }
            set { _ShopItemsDescriptors = value;; }
        }

        /// <summary>
        /// Tag 16 is the first whose record key needs two varint bytes: 16 &lt;&lt; 3 is already
        /// 128, above the one-byte limit of 127. For tag 15, (15 &lt;&lt; 3) | 2 is 122, which
        /// still fits in one byte.
        /// </summary>
        private global::System.Collections.Generic.List<BoosterDescriptor> _BoostItemsDescriptors = new global::System.Collections.Generic.List<BoosterDescriptor>();
        [global::ProtoBuf.ProtoMember(16, Name=@"BoostItemsDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"BoostItemsDescriptors", Order = 16)]
        public global::System.Collections.Generic.List<BoosterDescriptor> BoostItemsDescriptors
        {
            get { return _BoostItemsDescriptors; }
            set { _BoostItemsDescriptors = value;; }
        }

        /// <summary>
        /// No member of this class uses tag 17, so a tag-17 field in incoming bytes goes into the
        /// extension object rather than into any list.
        /// </summary>
        private global::System.Collections.Generic.List<LootContainerDescriptor> _LootContainers = new global::System.Collections.Generic.List<LootContainerDescriptor>();

        [global::ProtoBuf.ProtoMember(18, Name=@"LootContainers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"LootContainers", Order = 18)]
        public global::System.Collections.Generic.List<LootContainerDescriptor> LootContainers
        {
            get { return _LootContainers; }
            set { _LootContainers = value;; }
        }
        private global::System.Collections.Generic.List<BoostKind> _HeroReliableBoosts = new global::System.Collections.Generic.List<BoostKind>();
        /// <summary>
        /// This list alone sets DataFormat.TwosComplement, so numeric items go out as plain
        /// varints. With no IsPacked setting, each item is its own tag-19 record, and a value of 5
        /// takes one byte after its key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, Name=@"HeroReliableBoosts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"HeroReliableBoosts", Order = 19)]
        public global::System.Collections.Generic.List<BoostKind> HeroReliableBoosts
        {
            get { return _HeroReliableBoosts; }
            set { _HeroReliableBoosts = value;; }
        }
      
        /// <summary>
        /// Items keep their order through a round trip, because records of one tag are written in
        /// list order and read back in the same order.
        /// </summary>
        private global::System.Collections.Generic.List<AllianceRolePermissions> _AllianceRoles = new global::System.Collections.Generic.List<AllianceRolePermissions>();
        [global::ProtoBuf.ProtoMember(20, Name=@"AllianceRoles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AllianceRoles", Order = 20)]
        public global::System.Collections.Generic.List<AllianceRolePermissions> AllianceRoles
        {
            get { return _AllianceRoles; }
            set { _AllianceRoles = value;; }
        }

        private global::System.Collections.Generic.List<DailyBonusDescriptor> _DailyBonuses = new global::System.Collections.Generic.List<DailyBonusDescriptor>();
        [global::ProtoBuf.ProtoMember(21, Name=@"DailyBonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"DailyBonuses", Order = 21)]
        public global::System.Collections.Generic.List<DailyBonusDescriptor> DailyBonuses
        {
            get { return _DailyBonuses; }
            set { _DailyBonuses = value;; }
        }

        private global::System.Collections.Generic.List<GeneralConstDescriptor> _Consts = new global::System.Collections.Generic.List<GeneralConstDescriptor>();
        [global::ProtoBuf.ProtoMember(22, Name=@"Consts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Consts", Order = 22)]
        public global::System.Collections.Generic.List<GeneralConstDescriptor> Consts
        {
            get { return _Consts; }
            set { _Consts = value;; }
        }

        private global::System.Collections.Generic.List<HelpEntry> _HelpEntries = new global::System.Collections.Generic.List<HelpEntry>();
        [global::ProtoBuf.ProtoMember(23, Name=@"HelpEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"HelpEntries", Order = 23)]
        public global::System.Collections.Generic.List<HelpEntry> HelpEntries
        {
            get { return _HelpEntries; }
            set { _HelpEntries = value;; }
        }

        private global::System.Collections.Generic.List<AllianceHallKindDescriptor> _AHBonuses = new global::System.Collections.Generic.List<AllianceHallKindDescriptor>();
        [global::ProtoBuf.ProtoMember(24, Name=@"AHBonuses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"AHBonuses", Order = 24)]
        public global::System.Collections.Generic.List<AllianceHallKindDescriptor> AHBonuses
        {
            get { return _AHBonuses; }
            set { _AHBonuses = value;; }
        }
        private global::System.Collections.Generic.List<PushNotificationCategoryData> _PushCategories = new global::System.Collections.Generic.List<PushNotificationCategoryData>();
        [global::ProtoBuf.ProtoMember(25, Name=@"PushCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"PushCategories", Order = 25)]
        public global::System.Collections.Generic.List<PushNotificationCategoryData> PushCategories
        {
            get { return _PushCategories; }
            set { _PushCategories = value;; }
        }

        private global::System.Collections.Generic.List<RuinsChars> _RuinChars = new global::System.Collections.Generic.List<RuinsChars>();
        [global::ProtoBuf.ProtoMember(26, Name=@"RuinChars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"RuinChars", Order = 26)]
        public global::System.Collections.Generic.List<RuinsChars> RuinChars
        {
            get { return _RuinChars; }
            set { _RuinChars = value;; }
        }
        private global::System.Collections.Generic.List<SatelliteEventDescriptor> _SatelliteEventDescriptors = new global::System.Collections.Generic.List<SatelliteEventDescriptor>();
        [global::ProtoBuf.ProtoMember(27, Name=@"SatelliteEventDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"SatelliteEventDescriptors", Order = 27)]
        public global::System.Collections.Generic.List<SatelliteEventDescriptor> SatelliteEventDescriptors
        {
            get { return _SatelliteEventDescriptors; }
            set { _SatelliteEventDescriptors = value;; }
        }

        /// <summary>
        /// Nothing here limits the count or removes duplicates: two equal TierPriceData entries
        /// stay two entries after decoding.
        /// </summary>
        private global::System.Collections.Generic.List<TierPriceData> _FixedPrices = new global::System.Collections.Generic.List<TierPriceData>();
        [global::ProtoBuf.ProtoMember(28, Name=@"FixedPrices", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"FixedPrices", Order = 28)]
        public global::System.Collections.Generic.List<TierPriceData> FixedPrices
        {
            get { return _FixedPrices; }
            set { _FixedPrices = value;; }
        }

        private global::System.Collections.Generic.List<ChestSpinChars> _ChestSpinChars = new global::System.Collections.Generic.List<ChestSpinChars>();
        [global::ProtoBuf.ProtoMember(29, Name=@"ChestSpinChars", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ChestSpinChars", Order = 29)]
        public global::System.Collections.Generic.List<ChestSpinChars> ChestSpinChars
        {
            get { return _ChestSpinChars; }
            set { _ChestSpinChars = value;; }
        }

        /// <summary>
        /// Tag 30 and Order 30 are the highest numbers in GDBundle. Any new list needs a tag and an
        /// Order that no member here uses.
        /// </summary>
        private global::System.Collections.Generic.List<SatelliteDescriptor> _SatelliteDescriptors = new global::System.Collections.Generic.List<SatelliteDescriptor>();
        [global::ProtoBuf.ProtoMember(30, Name=@"SatelliteDescriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"SatelliteDescriptors", Order = 30)]
        public global::System.Collections.Generic.List<SatelliteDescriptor> SatelliteDescriptors
        {
            get { return _SatelliteDescriptors; }
            set { _SatelliteDescriptors = value;; }
        }

      
        /// <summary>
        /// One extension store serves the whole bundle. Unknown fields found anywhere in the
        /// message are kept here and written back on the next encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GDBundleHeader")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"GDBundleHeader")]
    public partial class GDBundleHeader : global::ProtoBuf.IExtensible
    {
        public GDBundleHeader() { }

        /// <summary>
        /// Required tag 1. Neither header member is a list, so each appears at most once in the
        /// encoded header.
        /// </summary>
        private string _ApiVersion;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ApiVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ApiVersion", Order = 1)]
        public string ApiVersion
        {
            get { return _ApiVersion; }
            set { _ApiVersion = value; }
        }
        /// <summary>
        /// Because GDVersion is required, a value of 0 is still written, as two bytes: key 16, from
        /// (2 &lt;&lt; 3) | 0, then value 0. A negative value would take ten bytes under
        /// TwosComplement.
        /// </summary>
        private long _GDVersion;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"GDVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"GDVersion", Order = 2)]
        public long GDVersion
        {
            get { return _GDVersion; }
            set { _GDVersion = value; }
        }
        /// <summary>
        /// Gives the header its own unknown-field store, separate from the bundle's.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GDBytes")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"GDBytes")]
    public partial class GDBytes :global::ProtoBuf.IExtensible
    {
        public GDBytes() { }

        /// <summary>
        /// The array is one length-prefixed field. A 1000-byte array becomes key 10, from (1
        /// &lt;&lt; 3) | 2, then the varint length 0xE8 0x07, then the data. XmlSerializer writes
        /// the same array as base64 text.
        /// </summary>
        private byte[] _Bytes;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Bytes", Order = 1)]
        public byte[] Bytes
        {
            // The getter returns the stored array itself, so a caller that edits its contents
            // changes what the next encode writes.
            get { return _Bytes; }
            set { _Bytes = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
