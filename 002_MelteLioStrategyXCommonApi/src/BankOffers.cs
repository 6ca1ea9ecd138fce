/*
 * Groups offers into one message: a repeated list of BankOffer, an optional single special offer
 * with a string id, and a repeated list of SpecialOfferData, each of which pairs an offer with its
 * own id.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BankOffers")]
  [global::System.Xml.Serialization.XmlType(TypeName="BankOffers")]
  public class BankOffers : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The explicit parameterless constructor gives XmlSerializer and protobuf-net an empty
    /// instance to fill.
    /// </summary>
    public BankOffers() {}
    
    /// <summary>
    /// Starts as an empty list, so a message with no tag 1 entries reads back as empty rather than
    /// null, and each entry is written as its own submessage in list order.
    /// </summary>
    private System.Collections.Generic.List<BankOffer> _Offers = new System.Collections.Generic.List<BankOffer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Offers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Offers", Order = 1)]
    public System.Collections.Generic.List<BankOffer> Offers
    {
      get { return _Offers; }
      set { _Offers = value; }
    }
    /// <summary>
    /// Defaults to null and is omitted on write while null, so a reader sees null when no special
    /// offer was sent.
    /// </summary>
    private BankOffer _SpecialOffer = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SpecialOffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("SpecialOffer", Order = 2)]
    public BankOffer SpecialOffer
    {
      get { return _SpecialOffer; }
      set { _SpecialOffer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 4 is declared before tag 3, but Order 4 still places it after SpecialOfferId in XML.
    /// </summary>
    private System.Collections.Generic.List<SpecialOfferData> _SpecialOffersV2 = new System.Collections.Generic.List<SpecialOfferData>();
    [global::ProtoBuf.ProtoMember(4, Name=@"SpecialOffersV2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("SpecialOffersV2", Order = 4)]
    public System.Collections.Generic.List<SpecialOfferData> SpecialOffersV2
    {
      get { return _SpecialOffersV2; }
      set { _SpecialOffersV2 = value; }
    }
    
    /// <summary>
    /// The empty-string default is skipped on write, and a missing tag 3 leaves the initializer's
    /// empty string in place.
    /// </summary>
    private string _SpecialOfferId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"SpecialOfferId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlElement("SpecialOfferId", Order = 3)]
    public string SpecialOfferId
    {
      get { return _SpecialOfferId; }
      set { _SpecialOfferId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
