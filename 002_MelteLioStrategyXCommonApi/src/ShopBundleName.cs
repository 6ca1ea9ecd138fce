/*
 * Maps one BankBundleType2 value to its display names in several languages through a list of
 * LocData; ShopBundleNameList repeats it.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopBundleName")]
  [global::System.Xml.Serialization.XmlType(TypeName="ShopBundleName")]
  public class ShopBundleName : global::ProtoBuf.IExtensible
  {
    public ShopBundleName() {}
    
    /// <summary>
    /// Same enum type as BankOffer.BundleType2, so the two values compare directly.
    /// </summary>
    private BankBundleType2 _BundleType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"BundleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("BundleType", Order = 1)]
    public BankBundleType2 BundleType
    {
      get { return _BundleType; }
      set { _BundleType = value; }
    }
    /// <summary>
    /// Empty on construction; nothing keeps languages unique, so two entries with the same
    /// LanguageKind can both be present and both are serialized.
    /// </summary>
    private System.Collections.Generic.List<LocData> _LocDatas = new System.Collections.Generic.List<LocData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"LocDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("LocDatas", Order = 2)]
    public System.Collections.Generic.List<LocData> LocDatas
    {
      get { return _LocDatas; }
      set { _LocDatas = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
