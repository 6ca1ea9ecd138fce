/*
 * Carries a ProtoGuid id and a complete CustomPrizeChest as the new state, so a receiver gets the
 * whole chest rather than only the fields that changed.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CustomPrizeChestStateChangedNotification")]
  [global::System.Xml.Serialization.XmlType(TypeName="CustomPrizeChestStateChangedNotification")]
  public class CustomPrizeChestStateChangedNotification : global::ProtoBuf.IExtensible
  {
    public CustomPrizeChestStateChangedNotification() {}
    
    /// <summary>
    /// Required nested id under tag 1; nothing here checks it against NewState.Uid, which can also
    /// be null.
    /// </summary>
    private ProtoGuid _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Id", Order = 1)]
    public ProtoGuid Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    /// <summary>
    /// Holds the complete chest, including its optional RegistrationData and Uid when they are set.
    /// </summary>
    private CustomPrizeChest _NewState;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("NewState", Order = 2)]
    public CustomPrizeChest NewState
    {
      get { return _NewState; }
      set { _NewState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
