/*
 * Describes the yield from a resource spot: what was gathered, tax details, destination, surviving
 * army and losses, spot kind and level, whether the deposit ran out, and an optional monster kind.
 * Required fields are written even when they hold defaults. The optional tax fields and
 * MonsterKindId carry DefaultValue attributes, so protobuf-net skips them when they hold null,
 * false or 0. A reader then sees the same default, so a zero value and an absent one look
 * identical after a round trip.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceYieldReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="ResourceYieldReport")]
  public class ResourceYieldReport : global::ProtoBuf.IExtensible
  {
    public ResourceYieldReport() {}
    
    private LootBag _ResourceYield;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ResourceYield", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ResourceYield", Order = 1)]
    public LootBag ResourceYield
    {
      get { return _ResourceYield; }
      set { _ResourceYield = value; }
    }
    /// <summary>
    /// Optional, and written under tag 7 only when it is not null.
    /// </summary>
    private LootBag _CollectedTax = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"CollectedTax", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("CollectedTax", Order = 7)]
    public LootBag CollectedTax
    {
      get { return _CollectedTax; }
      set { _CollectedTax = value; }
    }
    /// <summary>
    /// Declared before TaxPercent but tagged 9, so it follows TaxPercent (8) in both protobuf and
    /// XML output. False is the default and is never written, so a reader cannot tell false from
    /// absent.
    /// </summary>
    private bool _TaxAppliable = false;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"TaxAppliable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::System.Xml.Serialization.XmlElement("TaxAppliable", Order = 9)]
    public bool TaxAppliable
    {
      get { return _TaxAppliable; }
      set { _TaxAppliable = value; }
    }
    /// <summary>
    /// Also skipped when 0. Nothing here limits it to 0–100 or checks it against CollectedTax.
    /// </summary>
    private int _TaxPercent = 0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"TaxPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlElement("TaxPercent", Order = 8)]
    public int TaxPercent
    {
      get { return _TaxPercent; }
      set { _TaxPercent = value; }
    }
    private KingdomLocation _Destination;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Destination", Order = 2)]
    public KingdomLocation Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    /// <summary>
    /// SurvivedArmy (ArmyState) and Losses (ArmyDelta) are separate required messages, and the
    /// class does not compute one from the other.
    /// </summary>
    private ArmyState _SurvivedArmy;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SurvivedArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("SurvivedArmy", Order = 3)]
    public ArmyState SurvivedArmy
    {
      get { return _SurvivedArmy; }
      set { _SurvivedArmy = value; }
    }
    private ArmyDelta _Losses;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Losses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Losses", Order = 4)]
    public ArmyDelta Losses
    {
      get { return _Losses; }
      set { _Losses = value; }
    }
    private ResourceSpotKind _SpotKind;
    /// <summary>
    /// The enum is written as a varint of its underlying value. The field is required, so even the
    /// zero member is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SpotKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("SpotKind", Order = 5)]
    public ResourceSpotKind SpotKind
    {
      get { return _SpotKind; }
      set { _SpotKind = value; }
    }
    private int _SpotLevel;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"SpotLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("SpotLevel", Order = 6)]
    public int SpotLevel
    {
      get { return _SpotLevel; }
      set { _SpotLevel = value; }
    }
    private bool _DepositIsDepleted;
    /// <summary>
    /// Required, so false is still written, unlike the optional TaxAppliable.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"DepositIsDepleted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("DepositIsDepleted", Order = 10)]
    public bool DepositIsDepleted
    {
      get { return _DepositIsDepleted; }
      set { _DepositIsDepleted = value; }
    }
    /// <summary>
    /// 0 is the default and is omitted, so a report with no monster kind set reads back the same as
    /// one with kind id 0.
    /// </summary>
    private int _MonsterKindId = 0;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::System.Xml.Serialization.XmlElement("MonsterKindId", Order = 11)]
    public int MonsterKindId
    {
      get { return _MonsterKindId; }
      set { _MonsterKindId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
