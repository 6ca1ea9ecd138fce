/*
 * Pairs a LanguageKind enum with a string value to give one localized text; ShopBundleName holds a
 * list of these.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LocData")]
  [global::System.Xml.Serialization.XmlType(TypeName="LocData")]
  public class LocData : global::ProtoBuf.IExtensible
  {
    public LocData() {}
    
    /// <summary>
    /// The enum is written by its numeric value under tag 1, so changing the numbers behind
    /// LanguageKind members changes which language existing data refers to.
    /// </summary>
    private LanguageKind _LanguageKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LanguageKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("LanguageKind", Order = 1)]
    public LanguageKind LanguageKind
    {
      get { return _LanguageKind; }
      set { _LanguageKind = value; }
    }
    /// <summary>
    /// No initializer, so LocValue is null until set; nothing checks for duplicate languages across
    /// a list of LocData.
    /// </summary>
    private string _LocValue;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LocValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("LocValue", Order = 2)]
    public string LocValue
    {
      get { return _LocValue; }
      set { _LocValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
