/*
 * Pairs a complete BankOffer with a string id; BankOffers keeps a list of these next to its own
 * single SpecialOffer and SpecialOfferId.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialOfferData")]
  [global::System.Xml.Serialization.XmlType(TypeName="SpecialOfferData")]
  public class SpecialOfferData : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required nested offer under tag 1 with no initializer, so it is null until assigned.
    /// </summary>
    private BankOffer _SpecialOffer;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("SpecialOffer", Order = 1)]
    public BankOffer SpecialOffer
    {
      get { return _SpecialOffer; }
      set { _SpecialOffer = value; }
    }
    /// <summary>
    /// Defaults to the empty string, which is left out on write and restored from the initializer
    /// on read.
    /// </summary>
    private string _SpecialOfferId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SpecialOfferId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlElement("SpecialOfferId", Order = 2)]
    public string SpecialOfferId
    {
      get { return _SpecialOfferId; }
      set { _SpecialOfferId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
