/*
 * Wraps one optional kingdom location, so a message that holds a MarchDestination can carry a
 * location or leave it out.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchDestination")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchDestination")]
  public class MarchDestination : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null by default, and skipped by protobuf-net when null. A MarchDestination with no location
    /// therefore serializes as an empty message.
    /// </summary>
    private KingdomLocation _Location = null;

      /// <summary>Информация о локации</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("Location", Order = 1)]
    public KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }
    /// <summary>
    /// Unknown fields round-trip through extensionObject, which is created only when first needed.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
