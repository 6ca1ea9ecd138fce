/*
 * Message wrapper that lets a list of ShopBundleName entries be sent or stored as one protobuf or
 * XML value.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopBundleNameList")]
  [global::System.Xml.Serialization.XmlType(TypeName="ShopBundleNameList")]
  public class ShopBundleNameList : global::ProtoBuf.IExtensible
  {
    public ShopBundleNameList() {}
    
    /// <summary>
    /// Starts empty; with no entries, nothing is written for tag 1, and reading gives back an empty
    /// list.
    /// </summary>
    private System.Collections.Generic.List<ShopBundleName> _List = new System.Collections.Generic.List<ShopBundleName>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<ShopBundleName> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
