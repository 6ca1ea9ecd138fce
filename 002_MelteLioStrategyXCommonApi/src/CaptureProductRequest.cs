/*
 * Request message naming a product by string id together with a ProtoGuid offer identifier. Both
 * members are required and have no defaults, so the caller fills both before serializing.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CaptureProductRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName="CaptureProductRequest")]
  public class CaptureProductRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// No initializer, so a new instance starts with null rather than an empty string, unlike the
    /// defaulted string ids in BankOffers and SpecialOfferData.
    /// </summary>
    private string _ProductId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ProductId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ProductId", Order = 1)]
    public string ProductId
    {
      get { return _ProductId; }
      set { _ProductId = value; }
    }
    /// <summary>
    /// Same ProtoGuid type as BankOffer.UniqueOfferId, carried as a nested message under tag 2.
    /// </summary>
    private ProtoGuid _UniqueOfferId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UniqueOfferId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("UniqueOfferId", Order = 2)]
    public ProtoGuid UniqueOfferId
    {
      get { return _UniqueOfferId; }
      set { _UniqueOfferId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
