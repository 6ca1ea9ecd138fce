/*
 * Message wrapper around a repeated SpecialOfferDescriptor field under tag 1, with no other
 * members.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialOfferDescriptorsList")]
  [global::System.Xml.Serialization.XmlType(TypeName="SpecialOfferDescriptorsList")]
  public class SpecialOfferDescriptorsList : global::ProtoBuf.IExtensible
  {
    public SpecialOfferDescriptorsList() {}
    
    /// <summary>
    /// Initialized empty; each descriptor is written as its own tag 1 submessage in list order, and
    /// duplicates are kept.
    /// </summary>
    private System.Collections.Generic.List<SpecialOfferDescriptor> _Descriptors = new System.Collections.Generic.List<SpecialOfferDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Descriptors", Order = 1)]
    public System.Collections.Generic.List<SpecialOfferDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
