/*
 * Defines message contracts for campaign, push-notification, healing-bonus, survival-rate,
 * alliance-point, kingdom, build and march data, each readable and writable by both protobuf-net
 * and XmlSerializer. Every class pairs a private backing field with a public property whose
 * protobuf tag number equals its XmlElement Order, so the binary and XML forms keep members in the
 * same order. List classes wrap a single repeated member holding items of another type, and some
 * classes nest others, as KingdomsList holds KingdomInfoCropped, which holds KingdomStats. Every
 * class implements IExtensible with a lazily created extension store, so unknown fields survive a
 * read and a later write. The classes only store values and run no logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Carries one optional nested act state, a required flag and an optional count. Tags 1 to 3 must
  /// not change once peers exchange this message, because protobuf matches fields by tag number and
  /// not by name.
  /// </summary>
  [Serializable, XmlType(TypeName = "CampaignUpdatedNotification"), ProtoBuf.ProtoContract(Name = @"CampaignUpdatedNotification")]
  public class CampaignUpdatedNotification : ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Starts null. Together with DefaultValue(null) and IsRequired = false, this means
    /// protobuf-net writes tag 1 only after a value has been set, and a reader gets null when none
    /// was sent.
    /// </summary>
    private CampaignActState _OptionalCampaignAct = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OptionalCampaignAct", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("OptionalCampaignAct", Order = 1)]
    public CampaignActState OptionalCampaignAct
    {
      get { return _OptionalCampaignAct; }
      set { _OptionalCampaignAct = value; }
    }

    /// <summary>
    /// Required, so the flag is written even when it is false. A bool field with no initializer
    /// begins as false.
    /// </summary>
    private bool _IsChapterUpdated;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"IsChapterUpdated", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("IsChapterUpdated", Order = 2)]
    public bool IsChapterUpdated
    {
      get { return _IsChapterUpdated; }
      set { _IsChapterUpdated = value; }
    }

    /// <summary>
    /// DefaultValue(0) matches the initializer, so a count of zero is left out of the protobuf
    /// output and reads back as 0 because the field already starts there. If one of the two changed
    /// without the other, an omitted value and a written zero would no longer agree.
    /// </summary>
    private int _TotalActs = 0;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative count would take ten bytes
    /// rather than the shorter ZigZag form.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TotalActs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0)]
    [XmlElement("TotalActs", Order = 3)]
    public int TotalActs
    {
      get { return _TotalActs; }
      set { _TotalActs = value; }
    }

    /// <summary>
    /// Holds fields read from the wire that match no tag in this class. It stays null until
    /// protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so it can only be reached through the IExtensible interface.
    /// protobuf-net calls it while reading to store unknown fields and while writing to emit them
    /// again.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      // The field is passed by ref so Extensible can create the store in place on first need and
      // return the same instance later. With createIfMissing false, the result can be null.
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Wraps a single repeated field, giving the list its own message type so it can be sent or
  /// stored as one top-level object.
  /// </summary>
  [Serializable, XmlType(TypeName = "CampaignDescriptor"), ProtoBuf.ProtoContractAttribute(Name = @"CampaignDescriptor")]
  public class CampaignDescriptor : ProtoBuf.IExtensible
  {
    

    /// <summary>
    /// Starts as an empty list, so code can add items at once without a null check. An empty list
    /// writes no tag 1 entries. The setter accepts any list, including null.
    /// </summary>
    private System.Collections.Generic.List<CampaignChapterDescriptor> _List = new System.Collections.Generic.List<CampaignChapterDescriptor>();
    /// <summary>
    /// As a list member, each item is written as its own tag 1 entry, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<CampaignChapterDescriptor> List
    {
      get { return _List; }
      set { _List = value; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Pairs an acknowledgement with a location. Both members are marked required and have no
  /// initializer, so they stay null until a caller assigns them.
  /// </summary>
  [Serializable, XmlType(TypeName = "CampaignNpcLocationResponse"), ProtoBuf.ProtoContractAttribute(Name = @"CampaignNpcLocationResponse")]
  public class CampaignNpcLocationResponse : ProtoBuf.IExtensible
  {
    
    private BoolAck _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Result", Order = 1)]
    public BoolAck Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// A nested message written under tag 2 after the result, in the same order in XML.
    /// </summary>
    private KingdomLocation _Location;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Location", Order = 2)]
    public KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }

    /// <summary>
    /// The same unknown-field store as in the other contracts in this namespace, kept per instance.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Both members are plain ints rather than enums, so any value, including one no enum names, is
  /// stored and sent exactly as given.
  /// </summary>
  [Serializable, XmlType(TypeName = "PushNotificationCategoryData"), ProtoBuf.ProtoContractAttribute(Name = @"PushNotificationCategoryData")]
  public class PushNotificationCategoryData : ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required, so a value of 0 is still written out rather than skipped.
    /// </summary>
    private int _PushNotificationKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PushNotificationKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("PushNotificationKind", Order = 1)]
    public int PushNotificationKind
    {
      get { return _PushNotificationKind; }
      set { _PushNotificationKind = value; }
    }

    private int _PushNotificationCategory;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PushNotificationCategory", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("PushNotificationCategory", Order = 2)]
    public int PushNotificationCategory
    {
      get { return _PushNotificationCategory; }
      set { _PushNotificationCategory = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Gives the category rows a single message type. Items keep their list order on the wire.
  /// </summary>
  [Serializable, XmlType(TypeName = "PushNotificationCategories"), ProtoBuf.ProtoContractAttribute(Name = @"PushNotificationCategories")]
  public class PushNotificationCategories : ProtoBuf.IExtensible
  {
    

    /// <summary>
    /// Initialized empty, so a message with no categories reads and writes as an empty sequence
    /// instead of null.
    /// </summary>
    private System.Collections.Generic.List<PushNotificationCategoryData> _Categories = new System.Collections.Generic.List<PushNotificationCategoryData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Categories", Order = 1)]
    public System.Collections.Generic.List<PushNotificationCategoryData> Categories
    {
      get { return _Categories; }
      set { _Categories = value; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }

  /// <summary>
  /// One row of a table keyed by a level range, with two ulong influence values and a boost object,
  /// and all five members required. The class stores LevelMin and LevelMax as given and does not
  /// compare them itself.
  /// </summary>
  [Serializable, XmlType(TypeName = "HealingBonusData"), ProtoBuf.ProtoContractAttribute(Name = @"HealingBonusData")]
  public class HealingBonusData : ProtoBuf.IExtensible
  {

    private int _LevelMin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LevelMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("LevelMin", Order = 1)]
    public int LevelMin
    {
      get { return _LevelMin; }
      set { _LevelMin = value; }
    }

    private int _LevelMax;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"LevelMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("LevelMax", Order = 2)]
    public int LevelMax
    {
      get { return _LevelMax; }
      set { _LevelMax = value; }
    }

    /// <summary>
    /// A ulong marked TwosComplement is written as an unsigned varint, so the full 64-bit range
    /// round-trips. Values at or above 2^63 take ten bytes.
    /// </summary>
    private ulong _InfluenceCrit;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"InfluenceCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("InfluenceCrit", Order = 3)]
    public ulong InfluenceCrit
    {
      get { return _InfluenceCrit; }
      set { _InfluenceCrit = value; }
    }

    private ulong _InfluenceMax;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"InfluenceMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("InfluenceMax", Order = 4)]
    public ulong InfluenceMax
    {
      get { return _InfluenceMax; }
      set { _InfluenceMax = value; }
    }

    /// <summary>
    /// A nested message with no initializer, so it stays null until set even though it is marked
    /// required.
    /// </summary>
    private SimpleBoostValue _HealingBoost;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"HealingBoost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("HealingBoost", Order = 5)]
    public SimpleBoostValue HealingBoost
    {
      get { return _HealingBoost; }
      set { _HealingBoost = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Wraps the healing rows in one message. Any ordering by level lies in the order of the list,
  /// since nothing here sorts it.
  /// </summary>
  [Serializable, XmlType(TypeName = "HealingBonusesList"), ProtoBuf.ProtoContractAttribute(Name = @"HealingBonusesList")]
  public class HealingBonusesList : ProtoBuf.IExtensible
  {


    /// <summary>
    /// Starts empty. Each row goes out as a separate tag 1 entry.
    /// </summary>
    private System.Collections.Generic.List<HealingBonusData> _List = new System.Collections.Generic.List<HealingBonusData>();
    [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<HealingBonusData> List
    {
      get { return _List; }
      set { _List = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Stores a double rate keyed by two enum values. The enums are written as their numeric values,
  /// so renumbering an enum member changes what previously stored data means.
  /// </summary>
  [Serializable, XmlType(TypeName = "UnitSurvivalRate"), ProtoBuf.ProtoContractAttribute(Name = @"UnitSurvivalRate")]
  public class UnitSurvivalRate : ProtoBuf.IExtensible
  {

    /// <summary>
    /// The property name is spelled differently from its enum type, and both the protobuf Name and
    /// the XML element use the property spelling.
    /// </summary>
    private ClashOccuredAt _ClashOcurredAt;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ClashOcurredAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("ClashOcurredAt", Order = 1)]
    public ClashOccuredAt ClashOcurredAt
    {
      get { return _ClashOcurredAt; }
      set { _ClashOcurredAt = value; }
    }

    private PlayerRoleInBattle _PlayerRole;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"PlayerRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("PlayerRole", Order = 2)]
    public PlayerRoleInBattle PlayerRole
    {
      get { return _PlayerRole; }
      set { _PlayerRole = value; }
    }

    /// <summary>
    /// No range check happens here: whatever double is assigned is stored and sent.
    /// </summary>
    private double _SurvivalRate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"SurvivalRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SurvivalRate", Order = 3)]
    public double SurvivalRate
    {
      get { return _SurvivalRate; }
      set { _SurvivalRate = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

  /// <summary>
  /// Wraps the survival-rate rows in one message, keeping the order in which they were added.
  /// </summary>
  [Serializable, XmlType(TypeName = "UnitSurvivalRatesList"), ProtoBuf.ProtoContractAttribute(Name = @"UnitSurvivalRatesList")]
  public class UnitSurvivalRatesList : ProtoBuf.IExtensible
  {


    /// <summary>
    /// Initialized empty, so callers can append rows directly.
    /// </summary>
    private System.Collections.Generic.List<UnitSurvivalRate> _List = new System.Collections.Generic.List<UnitSurvivalRate>();
    [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<UnitSurvivalRate> List
    {
      get { return _List; }
      set { _List = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }
  
  /// <summary>
  /// For one action type, given as a plain int, holds loyalty and prestige amounts plus a daily
  /// limit object. All four members are required.
  /// </summary>
  [Serializable, XmlType(TypeName = "AllianceActionPoint"), ProtoBuf.ProtoContractAttribute(Name = @"AllianceActionPoint")]
  public class AllianceActionPoint : ProtoBuf.IExtensible
  {
    
    private int _AllianceActionType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("AllianceActionType", Order = 1)]
    public int AllianceActionType
    {
      get { return _AllianceActionType; }
      set { _AllianceActionType = value; }
    }

    /// <summary>
    /// A ulong written as a varint, so small amounts stay short on the wire while the full unsigned
    /// range is kept.
    /// </summary>
    private ulong _LoyaltyPoints;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LoyaltyPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("LoyaltyPoints", Order = 2)]
    public ulong LoyaltyPoints
    {
      get { return _LoyaltyPoints; }
      set { _LoyaltyPoints = value; }
    }

    private ulong _PrestigePoints;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PrestigePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("PrestigePoints", Order = 3)]
    public ulong PrestigePoints
    {
      get { return _PrestigePoints; }
      set { _PrestigePoints = value; }
    }

    /// <summary>
    /// A nested object with no initializer, so it is null until the producer sets it.
    /// </summary>
    private LimitedQuantity _LimitPerDay;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"LimitPerDay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("LimitPerDay", Order = 4)]
    public LimitedQuantity LimitPerDay
    {
      get { return _LimitPerDay; }
      set { _LimitPerDay = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Groups every action-point row into one message under tag 1.
  /// </summary>
  [Serializable, XmlType(TypeName = "AllianceActionPointsList"), ProtoBuf.ProtoContractAttribute(Name = @"AllianceActionPointsList")]
  public class AllianceActionPointsList : ProtoBuf.IExtensible
  {
    

    /// <summary>
    /// Starts empty. Duplicate action types are not prevented here, and each entry is kept in
    /// order.
    /// </summary>
    private System.Collections.Generic.List<AllianceActionPoint> _AllianceActionPoints = new System.Collections.Generic.List<AllianceActionPoint>();
    [global::ProtoBuf.ProtoMember(1, Name=@"AllianceActionPoints", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("AllianceActionPoints", Order = 1)]
    public System.Collections.Generic.List<AllianceActionPoint> AllianceActionPoints
    {
      get { return _AllianceActionPoints; }
      set { _AllianceActionPoints = value; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Holds the same int action type and LimitedQuantity pair as AllianceActionPoint, without the
  /// point amounts. Nothing in this class links the two.
  /// </summary>
  [Serializable, XmlType(TypeName = "EarningLoyaltyPointsLimitation"), ProtoBuf.ProtoContractAttribute(Name = @"EarningLoyaltyPointsLimitation")]
  public class EarningLoyaltyPointsLimitation : ProtoBuf.IExtensible
  {
    
    private int _AllianceActionType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("AllianceActionType", Order = 1)]
    public int AllianceActionType
    {
      get { return _AllianceActionType; }
      set { _AllianceActionType = value; }
    }

    /// <summary>
    /// The property shares its name with its type, so inside this class the bare name
    /// LimitedQuantity can mean either, depending on context.
    /// </summary>
    private LimitedQuantity _LimitedQuantity;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LimitedQuantity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("LimitedQuantity", Order = 2)]
    public LimitedQuantity LimitedQuantity
    {
      get { return _LimitedQuantity; }
      set { _LimitedQuantity = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Wraps the limitation rows in one message for sending or storing as a whole.
  /// </summary>
  [Serializable, XmlType(TypeName = "EarningLoyaltyPointsLimitationList"), ProtoBuf.ProtoContractAttribute(Name = @"EarningLoyaltyPointsLimitationList")]
  public class EarningLoyaltyPointsLimitationList : ProtoBuf.IExtensible
  {
    

    /// <summary>
    /// Initialized empty. Rows are written one per tag 1 entry in list order.
    /// </summary>
    private System.Collections.Generic.List<EarningLoyaltyPointsLimitation> _Limitations = new System.Collections.Generic.List<EarningLoyaltyPointsLimitation>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Limitations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Limitations", Order = 1)]
    public System.Collections.Generic.List<EarningLoyaltyPointsLimitation> Limitations
    {
      get { return _Limitations; }
      set { _Limitations = value; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Three required longs. TwosComplement writes them as plain varints, so a negative value takes
  /// ten bytes.
  /// </summary>
  [Serializable, XmlType(TypeName = "KingdomStats"), ProtoBuf.ProtoContractAttribute(Name = @"KingdomStats")]
  public class KingdomStats : ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A raw long. This class fixes no unit or epoch and stores whatever value the producer sets.
    /// </summary>
    private long _CreationTimeInUTC;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CreationTimeInUTC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("CreationTimeInUTC", Order = 1)]
    public long CreationTimeInUTC
    {
      get { return _CreationTimeInUTC; }
      set { _CreationTimeInUTC = value; }
    }

    private long _AverageTopInfluence;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AverageTopInfluence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("AverageTopInfluence", Order = 2)]
    public long AverageTopInfluence
    {
      get { return _AverageTopInfluence; }
      set { _AverageTopInfluence = value; }
    }

    private long _KingdomPopulation;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"KingdomPopulation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("KingdomPopulation", Order = 3)]
    public long KingdomPopulation
    {
      get { return _KingdomPopulation; }
      set { _KingdomPopulation = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Combines a kingdom id, a top alliance, a list of hall entries and a KingdomStats object.
  /// KingdomsList carries a sequence of these.
  /// </summary>
  [Serializable, XmlType(TypeName = "KingdomInfoCropped"), ProtoBuf.ProtoContractAttribute(Name = @"KingdomInfoCropped")]
  public class KingdomInfoCropped : ProtoBuf.IExtensible
  {
    
    private int _KingdomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"KingdomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("KingdomId", Order = 1)]
    public int KingdomId
    {
      get { return _KingdomId; }
      set { _KingdomId = value; }
    }

    /// <summary>
    /// Required, but with no initializer, so it is null until assigned.
    /// </summary>
    private AllianceInfoCropped _TopAlliance;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"TopAlliance", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("TopAlliance", Order = 2)]
    public AllianceInfoCropped TopAlliance
    {
      get { return _TopAlliance; }
      set { _TopAlliance = value; }
    }

    /// <summary>
    /// A repeated member starting empty. Unlike the single objects here, it is never null on a new
    /// instance.
    /// </summary>
    private System.Collections.Generic.List<AllianceHallInfoCropped> _HallInfos = new System.Collections.Generic.List<AllianceHallInfoCropped>();
    [global::ProtoBuf.ProtoMember(3, Name=@"HallInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("HallInfos", Order = 3)]
    public System.Collections.Generic.List<AllianceHallInfoCropped> HallInfos
    {
      get { return _HallInfos; }
      set { _HallInfos = value; }
    }

    /// <summary>
    /// A nested message placed last, at tag 4, after the hall list.
    /// </summary>
    private KingdomStats _Stats;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Stats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Stats", Order = 4)]
    public KingdomStats Stats
    {
      get { return _Stats; }
      set { _Stats = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// The top-level wrapper for kingdom rows, each with its own nested stats and halls.
  /// </summary>
  [Serializable, XmlType(TypeName = "KingdomsList"), ProtoBuf.ProtoContractAttribute(Name = @"KingdomsList")]
  public class KingdomsList : ProtoBuf.IExtensible
  {
    

    /// <summary>
    /// Starts empty, and entries are written in list order.
    /// </summary>
    private System.Collections.Generic.List<KingdomInfoCropped> _List = new System.Collections.Generic.List<KingdomInfoCropped>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<KingdomInfoCropped> List
    {
      get { return _List; }
      set { _List = value; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Names a city cell and a building type. The enum is written as its numeric value.
  /// </summary>
  [Serializable, XmlType(TypeName = "BuildRequest"), ProtoBuf.ProtoContractAttribute(Name = @"BuildRequest")]
  public class BuildRequest : ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A nested cell id, null until set.
    /// </summary>
    private CityCellId _Cell;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Cell", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Cell", Order = 1)]
    public CityCellId Cell
    {
      get { return _Cell; }
      set { _Cell = value; }
    }

    private BuildingType _BuildingType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"BuildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("BuildingType", Order = 2)]
    public BuildingType BuildingType
    {
      get { return _BuildingType; }
      set { _BuildingType = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Holds only a required int kingdom number. It is written even when it is 0.
  /// </summary>
  [Serializable, XmlType(TypeName = "KingdomMapRequest"), ProtoBuf.ProtoContractAttribute(Name = @"KingdomMapRequest")]
  public class KingdomMapRequest : ProtoBuf.IExtensible
  {
    
    private int _Kingdom;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Kingdom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Kingdom", Order = 1)]
    public int Kingdom
    {
      get { return _Kingdom; }
      set { _Kingdom = value; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
  
  /// <summary>
  /// Holds a required acknowledgement and an army state that is sent only when set, in the same way
  /// as OptionalCampaignAct above.
  /// </summary>
  [Serializable, XmlType(TypeName = "MarchArmyResponse"), ProtoBuf.ProtoContractAttribute(Name = @"MarchArmyResponse")]
  public class MarchArmyResponse : ProtoBuf.IExtensible
  {
    
    private BoolAck _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Result", Order = 1)]
    public BoolAck Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// Null by default. With DefaultValue(null), tag 2 is left out when no army state is given, so
    /// a reader sees null.
    /// </summary>
    private ArmyState _ArmyState = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ArmyState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    [XmlElement("ArmyState", Order = 2)]
    public ArmyState ArmyState
    {
      get { return _ArmyState; }
      set { _ArmyState = value; }
    }

    /// <summary>
    /// Kept per response instance so that unknown fields received with this reply can be written
    /// back out.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { 
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); 
    }

  }
}
