/*
 * Single-field message holding a device platform number; CustomPrizeChest carries it as its
 * optional RegistrationData.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegistrationBonusData")]
  [global::System.Xml.Serialization.XmlType(TypeName="RegistrationBonusData")]
  public class RegistrationBonusData : global::ProtoBuf.IExtensible
  {
    public RegistrationBonusData() {}
    
    /// <summary>
    /// Required int under tag 1, so 0 is still written; as a plain varint, a negative value takes
    /// ten bytes.
    /// </summary>
    private int _DevicePlatform;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DevicePlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("DevicePlatform", Order = 1)]
    public int DevicePlatform
    {
      get { return _DevicePlatform; }
      set { _DevicePlatform = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
