/*
 * Message wrapper around a repeated list of TierPriceData under tag 1, with no other members.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PriceDataList")]
  [global::System.Xml.Serialization.XmlType(TypeName="PriceDataList")]
  public class PriceDataList : global::ProtoBuf.IExtensible
  {
    public PriceDataList() {}
    
    /// <summary>
    /// Empty on construction; when protobuf-net reads into an instance that already has entries, it
    /// adds to them rather than replacing them.
    /// </summary>
    private System.Collections.Generic.List<TierPriceData> _List = new System.Collections.Generic.List<TierPriceData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<TierPriceData> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
