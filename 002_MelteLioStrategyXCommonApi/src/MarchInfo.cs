/*
 * Describes one march: its id, kind and state, its timer, its source and destination locations,
 * and optionally the target's id, extra target details and the joint attack it belongs to. Tags 1
 * to 6 are required and are written on every serialization. Tags 7 to 9 default to null, and each
 * is left out of the protobuf output while it is null. Kind and state are carried as plain ints,
 * so this class gives their values no meaning and no range.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchInfo")]
  public class MarchInfo : global::ProtoBuf.IExtensible
  {
    private MarchId _MarchId;
    /// <summary>
    /// Any int is accepted. Under TwosComplement a non-negative value is a short varint, while a
    /// negative one takes ten bytes.
    /// </summary>
    private int _MarchKind;
    /// <summary>
    /// MarchSnapshot types its state as MarchState, but this class keeps it as a raw int, and
    /// nothing here maps between the two.
    /// </summary>
    private int _MarchState;
    private TimerInfo _TimerInfo;
    private KingdomLocation _SourceLocation;
    private KingdomLocation _DestinationLocation;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The three optional fields start as null. Null is also what a reader sees when the sender did
    /// not set them.
    /// </summary>
    private MarchTargetId _DestinationId = null;
    private MarchTargetInfo _DestinationInfo = null;
    private MarchId _InJointAttack = null;

      /// <summary>Идентификатор похода</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("MarchId", Order = 1)]
    public MarchId MarchId
    {
      get { return _MarchId; }
      set { _MarchId = value; }
    }
      /// <summary>Вид похода</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MarchKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MarchKind", Order = 2)]
    public int MarchKind
    {
      get { return _MarchKind; }
      set { _MarchKind = value; }
    }
      /// <summary>Состояние похода</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MarchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MarchState", Order = 3)]
    public int MarchState
    {
      get { return _MarchState; }
      set { _MarchState = value; }
    }
      /// <summary>Таймер</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"TimerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("TimerInfo", Order = 4)]
    public TimerInfo TimerInfo
    {
      get { return _TimerInfo; }
      set { _TimerInfo = value; }
    }
      /// <summary>Информация об источнике</summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"SourceLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("SourceLocation", Order = 5)]
    public KingdomLocation SourceLocation
    {
      get { return _SourceLocation; }
      set { _SourceLocation = value; }
    }
      /// <summary>Информация о цели</summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"DestinationLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("DestinationLocation", Order = 6)]
    public KingdomLocation DestinationLocation
    {
      // DestinationLocation is required and always present. DestinationId and DestinationInfo
      // below may be null, so only the location is guaranteed to describe the target.
      get { return _DestinationLocation; }
      set { _DestinationLocation = value; }
    }

      /// <summary>Идентификатор цели атаки</summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"DestinationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("DestinationId", Order = 7)]
    public MarchTargetId DestinationId
    {
      get { return _DestinationId; }
      set { _DestinationId = value; }
    }
      /// <summary>Доп. информация о цели</summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"DestinationInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("DestinationInfo", Order = 8)]
    public MarchTargetInfo DestinationInfo
    {
      get { return _DestinationInfo; }
      set { _DestinationInfo = value; }
    }
      /// <summary>идентификатор групповой атаки, если есть</summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"InJointAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("InJointAttack", Order = 9)]
    public MarchId InJointAttack
    {
      get { return _InJointAttack; }
      set { _InJointAttack = value; }
    }
    /// <summary>
    /// Fields with unknown tags are stored in extensionObject while reading and emitted again while
    /// writing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
