/*
 * Tells a player that a march could not carry out its purpose at a destination. It gives the
 * location and a cause code, both required.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchPurposeMismatchReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="MarchPurposeMismatchReport")]
  public class MarchPurposeMismatchReport : global::ProtoBuf.IExtensible
  {
    public MarchPurposeMismatchReport() {}
    
    /// <summary>
    /// Required nested location, written under tag 1 as a length-prefixed submessage.
    /// </summary>
    private KingdomLocation _Destination;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Destination", Order = 1)]
    public KingdomLocation Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    private int _Cause;
    /// <summary>
    /// Cause is a raw int rather than an enum, so codes this type doesn't know still deserialize
    /// without error. Under TwosComplement a negative code becomes a ten-byte varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Cause", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Cause", Order = 2)]
    public int Cause
    {
      get { return _Cause; }
      set { _Cause = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
