/*
 * Records one resource change as a ResourceChangeType and an unsigned amount.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceChangeStatistics")]
  [global::System.Xml.Serialization.XmlType(TypeName="ResourceChangeStatistics")]
  public class ResourceChangeStatistics : global::ProtoBuf.IExtensible
  {
    public ResourceChangeStatistics() {}
    
    /// <summary>
    /// The enum is sent by number, and the kind of change is held here rather than in the sign of
    /// Amount.
    /// </summary>
    private ResourceChangeType _ChangeType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChangeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("ChangeType", Order = 1)]
    public ResourceChangeType ChangeType
    {
      get { return _ChangeType; }
      set { _ChangeType = value; }
    }
    /// <summary>
    /// A ulong, so an amount cannot be negative; it is written as a varint, for example 300 takes
    /// two bytes and the largest value takes ten.
    /// </summary>
    private ulong _Amount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Amount", Order = 2)]
    public ulong Amount
    {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
