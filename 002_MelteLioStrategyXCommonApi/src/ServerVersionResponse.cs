/*
 * Answers a version query with a required BoolAck result, an optional ServerVersion block and an
 * optional maintenance end value. Only Result is written every time; the other two are skipped
 * when they equal their defaults of null and 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ServerVersionResponse"), ProtoContract(Name = @"ServerVersionResponse")]
  public class ServerVersionResponse : IExtensible
  {
    private BoolAck _Result;
    [XmlElement(ElementName = "Result", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BoolAck Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// Null unless set, so a reader has to handle a response that carries only Result.
    /// </summary>
    private ServerVersion _ServerVersion = null;
    [XmlElement(ElementName = "ServerVersion", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"ServerVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public ServerVersion ServerVersion
    {
      get { return _ServerVersion; }
      set { _ServerVersion = value; }
    }
    /// <summary>
    /// Uses tag 3 here, while ServerMaintenanceInfo uses tag 4 for its field of the same name; each
    /// message keeps its own numbering.
    /// </summary>
    private long _ServerMaintenanceEndTicksUtc = 0;
    [XmlElement(ElementName = "ServerMaintenanceEndTicksUtc", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"ServerMaintenanceEndTicksUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue((long)0)]
    public long ServerMaintenanceEndTicksUtc
    {
      get { return _ServerMaintenanceEndTicksUtc; }
      set { _ServerMaintenanceEndTicksUtc = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
