/*
 * Wraps a repeated CustomPrizeChestDescriptor field in a message, because protobuf sends messages
 * rather than bare lists at the top level.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CustomPrizeChestDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName="CustomPrizeChestDescriptorList")]
  public class CustomPrizeChestDescriptorList : global::ProtoBuf.IExtensible
  {
    public CustomPrizeChestDescriptorList() {}
    
    /// <summary>
    /// Initialized empty, so zero entries read back as an empty list; each entry is written as its
    /// own tag 1 submessage, in list order.
    /// </summary>
    private System.Collections.Generic.List<CustomPrizeChestDescriptor> _List = new System.Collections.Generic.List<CustomPrizeChestDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<CustomPrizeChestDescriptor> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
