/*
 * Holds totals for one inventory item: how much was sent and how much was received, as two
 * separate unsigned counters rather than one signed net value.
 */
namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceExchangeByKindStatistics")]
  [global::System.Xml.Serialization.XmlType(TypeName="ResourceExchangeByKindStatistics")]
  public class ResourceExchangeByKindStatistics : global::ProtoBuf.IExtensible
  {
    public ResourceExchangeByKindStatistics() {}
    
    /// <summary>
    /// Nested InventoryItemId message under tag 1; a list of these statistics carries no guarantee
    /// of one entry per item.
    /// </summary>
    private InventoryItemId _ItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ItemId", Order = 1)]
    public InventoryItemId ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    /// <summary>
    /// Unsigned, so the reader computes the net flow: Sent 10 and Received 4 give 6 outgoing, but
    /// subtracting Sent minus Received in ulong when Received is larger wraps to a huge number in
    /// unchecked code.
    /// </summary>
    private ulong _Sent;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Sent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Sent", Order = 2)]
    public ulong Sent
    {
      get { return _Sent; }
      set { _Sent = value; }
    }
    /// <summary>
    /// Required under tag 3, so 0 is written too.
    /// </summary>
    private ulong _Received;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Received", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Received", Order = 3)]
    public ulong Received
    {
      get { return _Received; }
      set { _Received = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
