/*
 * Bundles the army, a destination location and whether the hero joins into one value.
 * StartArmyMarchRequest and StartEspionageMarchRequest both embed it as ArmyChars. All three
 * members are required, so each is written on every serialization, false and default values
 * included.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchArmyCharacteristics")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchArmyCharacteristics")]
  public class MarchArmyCharacteristics : global::ProtoBuf.IExtensible
  {
    private ArmyState _Army;
    private KingdomLocation _Destination;
    private bool _WithHero;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Army", Order = 1)]
    public ArmyState Army
    {
      get { return _Army; }
      set { _Army = value; }
    }
    /// <summary>
    /// The destination is a bare KingdomLocation. StartTradeConvoyRequest instead wraps its
    /// location in an optional MarchDestination.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Destination", Order = 2)]
    public KingdomLocation Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    /// <summary>
    /// Required, so a false WithHero is written explicitly rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"WithHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("WithHero", Order = 3)]
    public bool WithHero
    {
      get { return _WithHero; }
      set { _WithHero = value; }
    }
    /// <summary>
    /// Fields with unknown tags are stored in extensionObject on read and emitted again on write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
