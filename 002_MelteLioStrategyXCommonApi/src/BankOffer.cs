/*
 * Holds the data of one offer: its id, price tiers, bundle kinds, end time, item contents, gold
 * amounts, estimates, a multiplier with its weight, a unique id and a special-offer flag. Each
 * property only wraps a private field, so whatever is assigned is exactly what protobuf-net or
 * XmlSerializer writes. Protobuf tag numbers, not declaration order, define the wire layout. Each
 * XmlElement Order repeats its member's tag, so XML elements follow the same numbering. Fields
 * read from protobuf input that this class does not declare survive a read-write cycle through the
 * extension object at the end.
 */
namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// The contract name fixes the protobuf schema name and XmlType fixes the XML type name, so
  /// renaming the class changes neither on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BankOffer")]
  [global::System.Xml.Serialization.XmlType(TypeName="BankOffer")]
  public class BankOffer : global::ProtoBuf.IExtensible
  {
    private int _OfferId;
    /// <summary>
    /// Tag 1 is an int written as a plain varint because of TwosComplement: values 0 to 127 take
    /// one byte, while a negative id such as -1 takes ten. IsRequired makes protobuf-net write it
    /// even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OfferId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("OfferId", Order = 1)]
    public int OfferId
    {
      get { return _OfferId; }
      set { _OfferId = value; }
    }
    private PriceTier _PriceTier;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PriceTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("PriceTier", Order = 2)]
    public PriceTier PriceTier
    {
      get { return _PriceTier; }
      set { _PriceTier = value; }
    }
    private PriceTier _PriceTierBeforeDiscount;
    /// <summary>
    /// Declared third but tagged 12, so XML places it after GoldPackGold (Order 11) and before
    /// Multiplier (Order 13); moving the declaration changes neither format.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"PriceTierBeforeDiscount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("PriceTierBeforeDiscount", Order = 12)]
    public PriceTier PriceTierBeforeDiscount
    {
      get { return _PriceTierBeforeDiscount; }
      set { _PriceTierBeforeDiscount = value; }
    }
    private BankItemType_Obsolete _Type_Obsolete;
    /// <summary>
    /// Type_Obsolete (tag 4), BundleType_Obsolete (tag 10) and BundleType2 (tag 15) are independent
    /// fields: setting one does not update the others, and all three are written every time because
    /// each is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Type_Obsolete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Type_Obsolete", Order = 4)]
    public BankItemType_Obsolete Type_Obsolete
    {
      get { return _Type_Obsolete; }
      set { _Type_Obsolete = value; }
    }
    private BankBundleType_Obsolete _BundleType_Obsolete;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"BundleType_Obsolete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("BundleType_Obsolete", Order = 10)]
    public BankBundleType_Obsolete BundleType_Obsolete
    {
      get { return _BundleType_Obsolete; }
      set { _BundleType_Obsolete = value; }
    }
    private BankBundleType2 _BundleType2;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"BundleType2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("BundleType2", Order = 15)]
    public BankBundleType2 BundleType2
    {
      get { return _BundleType2; }
      set { _BundleType2 = value; }
    }
    private long _EndTimeUtc;
    /// <summary>
    /// Stored as a raw long; nothing here fixes its unit or epoch, so writers and readers must
    /// agree on it elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"EndTimeUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("EndTimeUtc", Order = 5)]
    public long EndTimeUtc
    {
      get { return _EndTimeUtc; }
      set { _EndTimeUtc = value; }
    }
    private LootBag _Items;
    /// <summary>
    /// Nested LootBag message under tag 6; the reference is held as is, so the LootBag assigned
    /// here is the one serialized.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Items", Order = 6)]
    public LootBag Items
    {
      get { return _Items; }
      set { _Items = value; }
    }
    /// <summary>
    /// Initialized to 0 and marked DefaultValue 0 with IsRequired false, so protobuf-net omits it
    /// at 0, and a reader that finds no tag 11 keeps the initializer's 0; a nonzero value such as
    /// 500 is written.
    /// </summary>
    private long _GoldPackGold = 0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"GoldPackGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((long)0)]
    [global::System.Xml.Serialization.XmlElement("GoldPackGold", Order = 11)]
    public long GoldPackGold
    {
      get { return _GoldPackGold; }
      set { _GoldPackGold = value; }
    }
    /// <summary>
    /// Unlike GoldPackGold, FreeGold is required, so a value of 0 is still written under tag 7.
    /// </summary>
    private long _FreeGold;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"FreeGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("FreeGold", Order = 7)]
    public long FreeGold
    {
      get { return _FreeGold; }
      set { _FreeGold = value; }
    }
    /// <summary>
    /// Required long written even at 0; no conversion or check ties it to PriceTier, so callers set
    /// it separately.
    /// </summary>
    private long _EstimatedPriceInGold;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"EstimatedPriceInGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("EstimatedPriceInGold", Order = 8)]
    public long EstimatedPriceInGold
    {
      get { return _EstimatedPriceInGold; }
      set { _EstimatedPriceInGold = value; }
    }
    private long _EstimatedProfitPercents;
    /// <summary>
    /// Whole percents only: a profit of 12.5 percent must be rounded before it is assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"EstimatedProfitPercents", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("EstimatedProfitPercents", Order = 9)]
    public long EstimatedProfitPercents
    {
      get { return _EstimatedProfitPercents; }
      set { _EstimatedProfitPercents = value; }
    }
    private double _Multiplier;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"Multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Multiplier", Order = 13)]
    public double Multiplier
    {
      get { return _Multiplier; }
      set { _Multiplier = value; }
    }
    private int _MultiplierWeight;
    /// <summary>
    /// The weight under tag 18 is separate from Multiplier under tag 13; nothing in this class
    /// combines them or checks their range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"MultiplierWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MultiplierWeight", Order = 18)]
    public int MultiplierWeight
    {
      get { return _MultiplierWeight; }
      set { _MultiplierWeight = value; }
    }
    private ProtoGuid _UniqueOfferId;
    /// <summary>
    /// Nested ProtoGuid message, the same type CaptureProductRequest uses for its own
    /// UniqueOfferId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"UniqueOfferId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("UniqueOfferId", Order = 16)]
    public ProtoGuid UniqueOfferId
    {
      get { return _UniqueOfferId; }
      set { _UniqueOfferId = value; }
    }
    private bool _IsSpecialOffer;
    /// <summary>
    /// Required bool under tag 17, so false is written too rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"IsSpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("IsSpecialOffer", Order = 17)]
    public bool IsSpecialOffer
    {
      get { return _IsSpecialOffer; }
      set { _IsSpecialOffer = value; }
    }
    /// <summary>
    /// protobuf-net keeps fields it reads but does not recognise in this extension object and
    /// writes them back out; GetExtensionObject creates it lazily only when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
