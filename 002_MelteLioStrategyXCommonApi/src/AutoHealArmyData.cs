/*
 * Pairs a timer identifier with an army state as a two-field protobuf-net message that
 * XmlSerializer can also use. Its tags and member types match AutoHealQueue field for field, so
 * bytes written from one class can be read as the other. UserArmyState holds a list of these.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"AutoHealArmyData")]
  [System.Xml.Serialization.XmlType(TypeName="AutoHealArmyData")]
  public class AutoHealArmyData : global::ProtoBuf.IExtensible
  {

    private TimerId _TimerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("TimerId", Order = 1)]
    public TimerId TimerId
    {
      get { return _TimerId; }
      set { _TimerId = value; }
    }

    private ArmyState _InProgress;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("InProgress", Order = 2)]
    public ArmyState InProgress
    {
      get { return _InProgress; }
      set { _InProgress = value; }
    }
    /// <summary>
    /// Holds fields read under tags this class does not declare, so re-serializing keeps them. It
    /// is created on demand only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
