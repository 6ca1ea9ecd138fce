/*
 * Pairs an int platform kind with a string loot id as a two-field message;
 * CustomPrizeChestDescriptorList repeats it.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CustomPrizeChestDescriptor")]
  [global::System.Xml.Serialization.XmlType(TypeName="CustomPrizeChestDescriptor")]
  public class CustomPrizeChestDescriptor : global::ProtoBuf.IExtensible
  {
    public CustomPrizeChestDescriptor() {}
    
    /// <summary>
    /// An int rather than an enum, so values are not limited to a named set, like
    /// RegistrationBonusData.DevicePlatform.
    /// </summary>
    private int _PlatformKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlatformKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("PlatformKind", Order = 1)]
    public int PlatformKind
    {
      get { return _PlatformKind; }
      set { _PlatformKind = value; }
    }
    /// <summary>
    /// Required string with no initializer, so it is null until assigned.
    /// </summary>
    private string _LootId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LootId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("LootId", Order = 2)]
    public string LootId
    {
      get { return _LootId; }
      set { _LootId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
