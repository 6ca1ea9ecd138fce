/*
 * Carries one army delta together with the kind of change behind it, as a single protobuf-net
 * message also mapped for XmlSerializer.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"CityArmyChangedNotification")]
  [System.Xml.Serialization.XmlType(TypeName="CityArmyChangedNotification")]
  public class CityArmyChangedNotification : global::ProtoBuf.IExtensible
  {

    private UserArmyDelta _Delta;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Delta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Delta", Order = 1)]
    public UserArmyDelta Delta
    {
      get { return _Delta; }
      set { _Delta = value; }
    }

    /// <summary>
    /// The enum is sent as a varint of its underlying numeric value, so renumbering
    /// UserArmyStateChangeType members changes what receivers decode. Because it is required, it is
    /// written even when it holds the zero value.
    /// </summary>
    private UserArmyStateChangeType _Action;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Action", Order = 2)]
    public UserArmyStateChangeType Action
    {
      get { return _Action; }
      set { _Action = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
