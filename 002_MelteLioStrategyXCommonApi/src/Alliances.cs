/*
 * Defines alliance-hall message contracts: troop statistics per unit kind, hall kind descriptors
 * and locations, lists of halls, requests such as trade convoys, tax changes and rank setting, and
 * notifications about hall tax, resources, reinforcements, capture and state. Every class has the
 * same shape: a public parameterless constructor, private backing fields exposed through plain
 * properties, a protobuf-net ProtoMember tag and an XmlElement order on each property, and
 * extension storage for unknown fields. No class holds logic or state shared with another. Some
 * types nest others, for example AllianceHallDescriptorsList holding AllianceHallKindDescriptor
 * and AllAHReinforcementsList holding AHReinforcementEntry.
 */
using System;
using MelteLio.StrategyX.Common.Api;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TroopByKindStatistics"), XmlType(TypeName="TroopByKindStatistics")]
  public partial class TroopByKindStatistics : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net and XmlSerializer both create an instance through this public parameterless
    /// constructor before setting its properties. Removing it, or making every constructor take
    /// parameters, would stop both from reading this type.
    /// </summary>
    public TroopByKindStatistics() {}
    
    /// <summary>
    /// Backing field for UnitKind. It holds the enum's zero value until it is assigned or filled
    /// from a payload.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.CombatUnitKind _UnitKind;
    /// <summary>
    /// Tag 1 is required, so the kind is written even when it equals the zero value. TwosComplement
    /// sends the enum's underlying integer as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UnitKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "UnitKind", Order = 1)]
    public MelteLio.StrategyX.Common.Api.CombatUnitKind UnitKind
    {
      get { return _UnitKind; }
      set { _UnitKind = value; }
    }
    /// <summary>
    /// The counters from here on are unsigned 64-bit values, so none can hold a negative number.
    /// Subtracting below zero in unchecked code wraps to a very large count instead of throwing.
    /// </summary>
    private ulong _Trained;
    /// <summary>
    /// Tags 2 through 6 follow declaration order in this class. Each is required, so an instance
    /// written by this class puts every counter on the wire, including zero ones.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Trained", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Trained", Order = 2)]
    public ulong Trained
    {
      get { return _Trained; }
      set { _Trained = value; }
    }
    private ulong _Lost;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Lost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Lost", Order = 3)]
    public ulong Lost
    {
      get { return _Lost; }
      set { _Lost = value; }
    }
    private ulong _Healed;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Healed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Healed", Order = 4)]
    public ulong Healed
    {
      get { return _Healed; }
      set { _Healed = value; }
    }
    private ulong _Dismissed;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Dismissed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Dismissed", Order = 5)]
    public ulong Dismissed
    {
      get { return _Dismissed; }
      set { _Dismissed = value; }
    }
    /// <summary>
    /// The protobuf Name and the XML ElementName are fixed strings on the attributes. Renaming the
    /// property alone therefore changes neither the protobuf nor the XML form of this field.
    /// </summary>
    private ulong _KilledOfThisType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"KilledOfThisType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "KilledOfThisType", Order = 6)]
    public ulong KilledOfThisType
    {
      get { return _KilledOfThisType; }
      set { _KilledOfThisType = value; }
    }
    /// <summary>
    /// Holds fields from a payload whose tags this class does not declare. It stays null until
    /// protobuf-net meets such a field or asks for the store with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit IExtensible implementation hands the field by ref to protobuf-net, which
    /// creates the extension store on demand and keeps it in that field. Unknown fields read into
    /// an instance are therefore written out again, so data from a newer schema survives a
    /// read-then-write round trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallKindDescriptor"), XmlType(TypeName="AllianceHallKindDescriptor")]
  public partial class AllianceHallKindDescriptor : global::ProtoBuf.IExtensible
  {
    public AllianceHallKindDescriptor() {}
    
    /// <summary>
    /// Id is declared first but carries tag 4 and XML Order 4. Both serializers identify fields by
    /// these numbers, and XmlSerializer orders elements by Order rather than by position in the
    /// class. Moving declarations around changes nothing. Renumbering a tag stops existing payloads
    /// from mapping to this property.
    /// </summary>
    private int _Id;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Id", Order = 4)]
    public int Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// The bonus kind travels as a bare int, not an enum type. Any integer, including one that no
    /// enum defines, is read back unchanged.
    /// </summary>
    private int _AllianceHallBonusKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceHallBonusKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "AllianceHallBonusKind", Order = 1)]
    public int AllianceHallBonusKind
    {
      get { return _AllianceHallBonusKind; }
      set { _AllianceHallBonusKind = value; }
    }
    /// <summary>
    /// MaxTax has no range check in this class, so negative or very large values pass through as
    /// sent. As a TwosComplement varint, any negative int takes ten bytes on the wire.
    /// </summary>
    private int _MaxTax;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MaxTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "MaxTax", Order = 2)]
    public int MaxTax
    {
      get { return _MaxTax; }
      set { _MaxTax = value; }
    }
    /// <summary>
    /// This reference-typed field has no initializer, so it is null on a new instance until
    /// assigned or read.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.SimpleBoostValue _ProvidedBoostValue;
    /// <summary>
    /// For a message-typed member, DataFormat.Default writes the nested SimpleBoostValue as a
    /// length-prefixed sub-message under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ProvidedBoostValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "ProvidedBoostValue", Order = 3)]
    public MelteLio.StrategyX.Common.Api.SimpleBoostValue ProvidedBoostValue
    {
      get { return _ProvidedBoostValue; }
      set { _ProvidedBoostValue = value; }
    }
    /// <summary>
    /// Location and the boundary pair below use tags 5 and 6. They sit after Id's tag 4 even though
    /// Id is declared before them.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.KingdomLocation _Location;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Location", Order = 5)]
    public MelteLio.StrategyX.Common.Api.KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }
    /// <summary>
    /// The boundary is held as a single KingdomLocationPair, so both corners are written and read
    /// together as one sub-message.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.KingdomLocationPair _TeritoryBoundaries;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"TeritoryBoundaries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "TeritoryBoundaries", Order = 6)]
    public MelteLio.StrategyX.Common.Api.KingdomLocationPair TeritoryBoundaries
    {
      get { return _TeritoryBoundaries; }
      set { _TeritoryBoundaries = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallLocationAndBoundaries"), XmlType(TypeName="AllianceHallLocationAndBoundaries")]
  public partial class AllianceHallLocationAndBoundaries : global::ProtoBuf.IExtensible
  {
    public AllianceHallLocationAndBoundaries() {}
    
    /// <summary>
    /// This class repeats a location and a boundary pair of the same types as
    /// AllianceHallKindDescriptor, but under tags 2 and 3 instead of 5 and 6. Bytes written from
    /// one type therefore do not map onto the matching properties of the other.
    /// </summary>
    private int _AllianceHallKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceHallKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "AllianceHallKind", Order = 1)]
    public int AllianceHallKind
    {
      get { return _AllianceHallKind; }
      set { _AllianceHallKind = value; }
    }
    /// <summary>
    /// Required message field under tag 2. It is null on a fresh instance until assigned.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.KingdomLocation _HallLocation;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"HallLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallLocation", Order = 2)]
    public MelteLio.StrategyX.Common.Api.KingdomLocation HallLocation
    {
      get { return _HallLocation; }
      set { _HallLocation = value; }
    }
    /// <summary>
    /// KingdomLocationPair again, so the boundary layout matches
    /// AllianceHallKindDescriptor.TeritoryBoundaries even though the tag number differs.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.KingdomLocationPair _HallTerritoryBoundaries;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HallTerritoryBoundaries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallTerritoryBoundaries", Order = 3)]
    public MelteLio.StrategyX.Common.Api.KingdomLocationPair HallTerritoryBoundaries
    {
      get { return _HallTerritoryBoundaries; }
      set { _HallTerritoryBoundaries = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallDescriptorsList"), XmlType(TypeName="AllianceHallDescriptorsList")]
  public partial class AllianceHallDescriptorsList : global::ProtoBuf.IExtensible
  {
    public AllianceHallDescriptorsList() {}
    
    /// <summary>
    /// The list is created with the instance, so callers can add descriptors at once without a null
    /// check. It only becomes null if null is assigned through the setter.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> _List = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor>();
    /// <summary>
    /// This is a repeated field with no IsRequired. Each descriptor is written as its own tag-1
    /// sub-message, and an empty list writes no bytes, so a reader ends up with the empty list the
    /// constructor made.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "List", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallKindDescriptor> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllAllianceHalls"), XmlType(TypeName="AllAllianceHalls")]
  public partial class AllAllianceHalls : global::ProtoBuf.IExtensible
  {
    public AllAllianceHalls() {}
    
    /// <summary>
    /// Same empty-list behaviour as AllianceHallDescriptorsList.List, but each element here is an
    /// AllianceHallEssentialInfo, a different type from AllianceHallKindDescriptor.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> _Infos = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Infos", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallEssentialInfo> Infos
    {
      get { return _Infos; }
      set { _Infos = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartAHTradeConvoyRequest"), XmlType(TypeName="StartAHTradeConvoyRequest")]
  public partial class StartAHTradeConvoyRequest : global::ProtoBuf.IExtensible
  {
    public StartAHTradeConvoyRequest() {}
    
    /// <summary>
    /// From is declared first but uses tag 3. The loot bag is tag 1 and the recipient tag 2, so
    /// both serializers order the fields as loot, recipient, source.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _From;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"From", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "From", Order = 3)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId From
    {
      get { return _From; }
      set { _From = value; }
    }
    /// <summary>
    /// The LootBag to move is a required sub-message under tag 1. It starts as null on a new
    /// instance.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.LootBag _LootToTransfer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LootToTransfer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "LootToTransfer", Order = 1)]
    public MelteLio.StrategyX.Common.Api.LootBag LootToTransfer
    {
      get { return _LootToTransfer; }
      set { _LootToTransfer = value; }
    }
    /// <summary>
    /// The receiving user is identified by a UserId message, not by a raw number.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.UserId _TransferTo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TransferTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "TransferTo", Order = 2)]
    public MelteLio.StrategyX.Common.Api.UserId TransferTo
    {
      get { return _TransferTo; }
      set { _TransferTo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeAHTaxRequest"), XmlType(TypeName="ChangeAHTaxRequest")]
  public partial class ChangeAHTaxRequest : global::ProtoBuf.IExtensible
  {
    public ChangeAHTaxRequest() {}
    
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    /// <summary>
    /// NewTaxPercent is a plain int. Nothing in this class clamps it to a percentage range or
    /// compares it with AllianceHallKindDescriptor.MaxTax, so any limit is applied outside this
    /// type.
    /// </summary>
    private int _NewTaxPercent;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewTaxPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "NewTaxPercent", Order = 2)]
    public int NewTaxPercent
    {
      get { return _NewTaxPercent; }
      set { _NewTaxPercent = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAHResourceStorageRequest"), XmlType(TypeName="GetAHResourceStorageRequest")]
  public partial class GetAHResourceStorageRequest : global::ProtoBuf.IExtensible
  {
    public GetAHResourceStorageRequest() {}
    
    /// <summary>
    /// This type, GetAHReinforcementsRequest, AllianceHallTaxChangeAvailableNotification and
    /// AllianceHallReinforcementsChangedNotification all carry nothing but a required
    /// AllianceHallId under tag 1. For the same hall their protobuf bytes are identical, because
    /// protobuf does not encode the type name. The code that receives them has to know from context
    /// which type to read.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAHReinforcementsRequest"), XmlType(TypeName="GetAHReinforcementsRequest")]
  public partial class GetAHReinforcementsRequest : global::ProtoBuf.IExtensible
  {
    public GetAHReinforcementsRequest() {}
    
    /// <summary>
    /// This has the same single-field layout as GetAHResourceStorageRequest.HallId, so the two
    /// requests cannot be told apart from their bytes alone.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AHReinforcementEntry"), XmlType(TypeName="AHReinforcementEntry")]
  public partial class AHReinforcementEntry : global::ProtoBuf.IExtensible
  {
    public AHReinforcementEntry() {}
    
    /// <summary>
    /// The march id identifies the reinforcement entry. It is a MarchId message, so it is nested as
    /// a sub-message under tag 1.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.MarchId _ReinforcementId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ReinforcementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "ReinforcementId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.MarchId ReinforcementId
    {
      get { return _ReinforcementId; }
      set { _ReinforcementId = value; }
    }
    /// <summary>
    /// ArmyState for the reinforcing troops is required. An entry written by this class therefore
    /// always carries an army sub-message when the field is set.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.ArmyState _ReinforcementArmy;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ReinforcementArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "ReinforcementArmy", Order = 2)]
    public MelteLio.StrategyX.Common.Api.ArmyState ReinforcementArmy
    {
      get { return _ReinforcementArmy; }
      set { _ReinforcementArmy = value; }
    }
    /// <summary>
    /// The hero is a required field, but like the other message fields it starts as null on a new
    /// instance until assigned.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.HeroInfo _HeroInReinforcement;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeroInReinforcement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HeroInReinforcement", Order = 3)]
    public MelteLio.StrategyX.Common.Api.HeroInfo HeroInReinforcement
    {
      get { return _HeroInReinforcement; }
      set { _HeroInReinforcement = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllAHReinforcementsList"), XmlType(TypeName="AllAHReinforcementsList")]
  public partial class AllAHReinforcementsList : global::ProtoBuf.IExtensible
  {
    public AllAHReinforcementsList() {}
    
    /// <summary>
    /// The list is created with the instance. An empty list writes nothing and reads back as an
    /// empty list, not null.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AHReinforcementEntry> _Reinforcements = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AHReinforcementEntry>();
    /// <summary>
    /// Each AHReinforcementEntry is written as a separate tag-1 sub-message, and the list keeps the
    /// order in which the entries were written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Reinforcements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Reinforcements", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AHReinforcementEntry> Reinforcements
    {
      get { return _Reinforcements; }
      set { _Reinforcements = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallTaxChangeAvailableNotification"), XmlType(TypeName="AllianceHallTaxChangeAvailableNotification")]
  public partial class AllianceHallTaxChangeAvailableNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallTaxChangeAvailableNotification() {}
    
    /// <summary>
    /// This notification has the same single-hall-id layout as the reinforcement and resource
    /// requests above, so its payload bytes match theirs for the same hall.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallReinforcementsChangedNotification"), XmlType(TypeName="AllianceHallReinforcementsChangedNotification")]
  public partial class AllianceHallReinforcementsChangedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallReinforcementsChangedNotification() {}
    
    /// <summary>
    /// This has the same layout as AllianceHallTaxChangeAvailableNotification. Only the type chosen
    /// when reading distinguishes the two.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallConvoys"), XmlType(TypeName="AllianceHallConvoys")]
  public partial class AllianceHallConvoys : global::ProtoBuf.IExtensible
  {
    public AllianceHallConvoys() {}
    
    /// <summary>
    /// Marches is optional and repeated, while Result below is required. A response with no marches
    /// still carries its acknowledgement.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.MarchInfo> _Marches = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.MarchInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Marches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Marches", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.MarchInfo> Marches
    {
      get { return _Marches; }
      set { _Marches = value; }
    }
    /// <summary>
    /// The BoolAck result is written under tag 2 after any march entries. The XML Order puts it
    /// after the Marches elements too.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.BoolAck _Result;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Result", Order = 2)]
    public MelteLio.StrategyX.Common.Api.BoolAck Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallConvoyUpdatedNotification"), XmlType(TypeName="AllianceHallConvoyUpdatedNotification")]
  public partial class AllianceHallConvoyUpdatedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallConvoyUpdatedNotification() {}
    
    /// <summary>
    /// One MarchInfo is sent per notification, unlike AllianceHallConvoys, which carries a list.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.MarchInfo _MarchInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MarchInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "MarchInfo", Order = 1)]
    public MelteLio.StrategyX.Common.Api.MarchInfo MarchInfo
    {
      get { return _MarchInfo; }
      set { _MarchInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallCapturedNotification"), XmlType(TypeName="AllianceHallCapturedNotification")]
  public partial class AllianceHallCapturedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallCapturedNotification() {}
    
    /// <summary>
    /// The captured hall's id is required and is written first.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    /// <summary>
    /// The capturing side is given as an AllianceId. It is required, so it is written whenever set.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceId _CapturedBy;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CapturedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "CapturedBy", Order = 2)]
    public MelteLio.StrategyX.Common.Api.AllianceId CapturedBy
    {
      get { return _CapturedBy; }
      set { _CapturedBy = value; }
    }
    /// <summary>
    /// This is the only optional field in the file. It starts as null, and nothing sets it unless a
    /// caller or a payload does.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.AllianceInfoCropped _AllianceInfoCropped = null;
    /// <summary>
    /// IsRequired false means protobuf-net writes nothing for this field while it is null.
    /// DefaultValue(null) tells XmlSerializer to leave the element out in that case too, so readers
    /// of either form must accept the field being absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"AllianceInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "AllianceInfoCropped", Order = 3)]
    [System.ComponentModel.DefaultValue(null)]
    public MelteLio.StrategyX.Common.Api.AllianceInfoCropped AllianceInfoCropped
    {
      get { return _AllianceInfoCropped; }
      set { _AllianceInfoCropped = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallTaxChangedNotification"), XmlType(TypeName="AllianceHallTaxChangedNotification")]
  public partial class AllianceHallTaxChangedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallTaxChangedNotification() {}
    
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    /// <summary>
    /// NewTax is a signed int sent as a TwosComplement varint. A negative value costs ten bytes,
    /// and this class does not check its range.
    /// </summary>
    private int _NewTax;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewTax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "NewTax", Order = 2)]
    public int NewTax
    {
      get { return _NewTax; }
      set { _NewTax = value; }
    }
    /// <summary>
    /// TaxChangeTicks is a signed 64-bit value written as a varint. This class stores it as given
    /// and does no conversion or validation.
    /// </summary>
    private long _TaxChangeTicks;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TaxChangeTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "TaxChangeTicks", Order = 3)]
    public long TaxChangeTicks
    {
      get { return _TaxChangeTicks; }
      set { _TaxChangeTicks = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallResourcesChangedNotification"), XmlType(TypeName="AllianceHallResourcesChangedNotification")]
  public partial class AllianceHallResourcesChangedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallResourcesChangedNotification() {}
    
    private MelteLio.StrategyX.Common.Api.AllianceHallId _HallId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HallId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.AllianceHallId HallId
    {
      get { return _HallId; }
      set { _HallId = value; }
    }
    /// <summary>
    /// NewStorageState is a required LootBag sent together with the hall id, so a single message
    /// carries the storage contents for one hall.
    /// </summary>
    private MelteLio.StrategyX.Common.Api.LootBag _NewStorageState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewStorageState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "NewStorageState", Order = 2)]
    public MelteLio.StrategyX.Common.Api.LootBag NewStorageState
    {
      get { return _NewStorageState; }
      set { _NewStorageState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetRankAndRoleRequest"), XmlType(TypeName="SetRankAndRoleRequest")]
  public partial class SetRankAndRoleRequest : global::ProtoBuf.IExtensible
  {
    public SetRankAndRoleRequest() {}
    
    private MelteLio.StrategyX.Common.Api.UserId _UserId;
    /// <summary>
    /// The target member is identified by a UserId message under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "UserId", Order = 1)]
    public MelteLio.StrategyX.Common.Api.UserId UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private int _Rank;
    /// <summary>
    /// Rank is a bare int. Any value, including a negative one, is carried without a check here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Rank", Order = 2)]
    public int Rank
    {
      get { return _Rank; }
      set { _Rank = value; }
    }
    /// <summary>
    /// Roles starts as an empty list, so a request with no roles writes nothing for tag 3 and reads
    /// back as an empty list.
    /// </summary>
    private global::System.Collections.Generic.List<int> _Roles = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// The repeated ints are not packed, so each role is written as its own tag-3 varint. Order is
    /// kept, and duplicate roles are neither removed nor rejected by this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"Roles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "Roles", Order = 3)]
    public global::System.Collections.Generic.List<int> Roles
    {
      get { return _Roles; }
      set { _Roles = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceHallsStateChangedNotification"), XmlType(TypeName="AllianceHallsStateChangedNotification")]
  public partial class AllianceHallsStateChangedNotification : global::ProtoBuf.IExtensible
  {
    public AllianceHallsStateChangedNotification() {}
    
    /// <summary>
    /// Several hall ids share one message. The list is created with the instance, and an empty list
    /// writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallId> _HallIds = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallId>();
    [global::ProtoBuf.ProtoMember(1, Name=@"HallIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "HallIds", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.AllianceHallId> HallIds
    {
      get { return _HallIds; }
      set { _HallIds = value; }
    }
    /// <summary>
    /// The single required AllianceHallState value applies to every id in HallIds. If the list is
    /// empty, the state is still sent with no halls attached.
    /// </summary>
    private int _AllianceHallState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AllianceHallState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "AllianceHallState", Order = 2)]
    public int AllianceHallState
    {
      get { return _AllianceHallState; }
      set { _AllianceHallState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
