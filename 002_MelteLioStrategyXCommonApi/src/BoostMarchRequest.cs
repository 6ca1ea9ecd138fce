/*
 * Carries a request to boost one march by spending one inventory item. Both members are required,
 * so protobuf-net writes them on every serialization, under tags 1 and 2. XmlSerializer writes the
 * same two members in the same order.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoostMarchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "BoostMarchRequest")]
  public class BoostMarchRequest : global::ProtoBuf.IExtensible
  {
    private MarchId _MarchId;
    /// <summary>
    /// Nothing here checks the id: an empty string is stored as given. A null value is simply
    /// whatever the caller left unset.
    /// </summary>
    private string _InventoryId;
    private global::ProtoBuf.IExtension extensionObject;

      /// <summary>Идентификатор похода</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("MarchId", Order = 1)]
    public MarchId MarchId
    {
      get { return _MarchId; }
      set { _MarchId = value; }
    }
      /// <summary>Идентификатор предмета инвентаря, который будет использован</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InventoryId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("InventoryId", Order = 2)]
    public string InventoryId
    {
      get { return _InventoryId; }
      set { _InventoryId = value; }
    }
    /// <summary>
    /// Lets protobuf-net keep fields with unknown tags in extensionObject, creating that store only
    /// when createIfMissing is true. Extra fields from a newer sender therefore survive a read and
    /// a later write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
