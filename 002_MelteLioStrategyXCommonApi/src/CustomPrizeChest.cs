/*
 * Describes one chest as an int kind and a LootBag of contents, plus optional registration data
 * and an optional ProtoGuid id. The two optional members default to null and are left out while
 * null, so a chest without them serializes to only tags 1 and 2. The same type is embedded in
 * UserCustomPrizesList and in CustomPrizeChestStateChangedNotification.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CustomPrizeChest")]
  [global::System.Xml.Serialization.XmlType(TypeName="CustomPrizeChest")]
  public class CustomPrizeChest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A plain int rather than an enum, so any value is accepted; it is written as a varint, so
    /// negatives cost ten bytes.
    /// </summary>
    private int _CustomPrizeChestKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CustomPrizeChestKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("CustomPrizeChestKind", Order = 1)]
    public int CustomPrizeChestKind
    {
      get { return _CustomPrizeChestKind; }
      set { _CustomPrizeChestKind = value; }
    }
    private LootBag _Contents;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Contents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Contents", Order = 2)]
    public LootBag Contents
    {
      get { return _Contents; }
      set { _Contents = value; }
    }
    
    /// <summary>
    /// The extension field sits between the members but is not serialized itself; its position
    /// affects neither tags nor XML order.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null by default; when set, a RegistrationBonusData message is written under tag 3.
    /// </summary>
    private RegistrationBonusData _RegistrationData = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RegistrationData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("RegistrationData", Order = 3)]
    public RegistrationBonusData RegistrationData
    {
      get { return _RegistrationData; }
      set { _RegistrationData = value; }
    }
    /// <summary>
    /// Null unless assigned, so code reading a chest must allow for a missing Uid.
    /// </summary>
    private ProtoGuid _Uid = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("Uid", Order = 4)]
    public ProtoGuid Uid
    {
      get { return _Uid; }
      set { _Uid = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
