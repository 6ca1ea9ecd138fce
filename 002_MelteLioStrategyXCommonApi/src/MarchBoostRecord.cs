/*
 * Records one boost applied to a march: when it happened and by how much. Both values are required
 * integer fields. MarchSnapshot keeps a list of these records as AppliedBoosts.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchBoostRecord")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchBoostRecord")]
  public class MarchBoostRecord : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement writes a long as a plain varint, so a negative value costs ten bytes on the
    /// wire. The class does not fix the unit of the time value.
    /// </summary>
    private long _OccuredAt;
    /// <summary>
    /// Stored as given, with no clamp or check. A value of 150 or of -10 passes through unchanged.
    /// A negative value becomes a ten-byte varint.
    /// </summary>
    private int _SpeedUpPercent;
    private global::ProtoBuf.IExtension extensionObject;

      /// <summary>Время использования ускорения</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"OccuredAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("OccuredAt", Order = 1)]
    public long OccuredAt
    {
      get { return _OccuredAt; }
      set { _OccuredAt = value; }
    }
      /// <summary>Величина использованного ускорения</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SpeedUpPercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("SpeedUpPercent", Order = 2)]
    public int SpeedUpPercent
    {
      get { return _SpeedUpPercent; }
      set { _SpeedUpPercent = value; }
    }
    /// <summary>
    /// Unknown fields survive a read-and-write cycle through extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
