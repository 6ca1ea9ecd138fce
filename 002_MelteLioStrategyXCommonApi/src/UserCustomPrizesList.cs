/*
 * Holds a list of CustomPrizeChest entries as one message, so a set of chests travels as a single
 * value.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserCustomPrizesList")]
  [global::System.Xml.Serialization.XmlType(TypeName="UserCustomPrizesList")]
  public class UserCustomPrizesList : global::ProtoBuf.IExtensible
  {
    public UserCustomPrizesList() {}
    
    /// <summary>
    /// Starts empty; chests keep their order, and entries whose Uid is null are serialized like any
    /// other.
    /// </summary>
    private System.Collections.Generic.List<CustomPrizeChest> _Prizes = new System.Collections.Generic.List<CustomPrizeChest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Prizes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Prizes", Order = 1)]
    public System.Collections.Generic.List<CustomPrizeChest> Prizes
    {
      get { return _Prizes; }
      set { _Prizes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
