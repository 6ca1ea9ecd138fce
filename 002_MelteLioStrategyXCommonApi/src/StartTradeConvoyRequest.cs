/*
 * Asks to send a trade convoy that carries resources to another user, with an optional IsImmediate
 * flag and an optional destination. Resources and Receiver are required. Destination, on tag 4, is
 * declared after the IsImmediate property and stays null unless set. IsImmediate is sent only when
 * it is true.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartTradeConvoyRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "StartTradeConvoyRequest")]
  public class StartTradeConvoyRequest : global::ProtoBuf.IExtensible
  {
    private ResourcesAmount _Resources;
    private UserId _Receiver;
    private global::ProtoBuf.IExtension extensionObject;
    private bool _IsImmediate = false;

      /// <summary>количество транспортируемых ресурсов</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Resources", Order = 1)]
    public ResourcesAmount Resources
    {
      get { return _Resources; }
      set { _Resources = value; }
    }

      /// <summary>получатель ресурсов</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Receiver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Receiver", Order = 2)]
    public UserId Receiver
    {
      get { return _Receiver; }
      set { _Receiver = value; }
    }

    /// <summary>
    /// False is the declared default, so protobuf-net writes this field only when it is true, and
    /// an absent tag 3 reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsImmediate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::System.Xml.Serialization.XmlElement("IsImmediate", Order = 3)]
    public bool IsImmediate
    {
      get { return _IsImmediate; }
      set { _IsImmediate = value; }
    }
    /// <summary>
    /// The destination is wrapped in MarchDestination rather than being a bare KingdomLocation. A
    /// null wrapper is left off the wire. A non-null wrapper without a location is still written,
    /// as an empty message.
    /// </summary>
    private MarchDestination _Destination = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("Destination", Order = 4)]
    public MarchDestination Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }
    /// <summary>
    /// Unknown fields round-trip through extensionObject, which is created only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
