/*
 * Defines the protobuf-net and XML contract for one log record: a required severity plus optional
 * device, channel, message, exception text and timestamp fields. Each optional field starts at the
 * same value named in its DefaultValue attribute. A field left at that value is therefore omitted
 * from protobuf output, and a frame read without it still holds that value rather than null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api.Log
{
  /// <summary>
  /// Tags skip 2, so a tag-2 field from a peer lands in the extension object instead of a property.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LogMessageFrame")]
  [System.Xml.Serialization.XmlType(TypeName="LogMessageFrame")]
  public class LogMessageFrame : global::ProtoBuf.IExtensible
  {
    private LogSeverity _Severity;
    private string _DeviceId = "";
    private string _DeviceInfo = "";
    private string _Channel = "";
    private string _Message = "";
    private string _ExceptionMessage = "";
    private long _TimeStamp = default(long);

    /// <summary>
    /// Required: written on every serialize, even when Severity holds its zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Severity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Severity", Order=1)]
    public LogSeverity Severity
    {
      get { return _Severity; }
      set { _Severity = value; }
    }

    /// <summary>
    /// The initializer and DefaultValue("") must agree. The attribute decides when the field is
    /// left out; the initializer decides what a reader sees when it is missing. XmlSerializer also
    /// omits the element when it equals the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DeviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlElement(@"DeviceId", Order=3)]
    public string DeviceId
    {
      get { return _DeviceId; }
      set { _DeviceId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DeviceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlElement(@"DeviceInfo", Order=4)]
    public string DeviceInfo
    {
      get { return _DeviceInfo; }
      set { _DeviceInfo = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlElement(@"Channel", Order=5)]
    public string Channel
    {
      get { return _Channel; }
      set { _Channel = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlElement(@"Message", Order=6)]
    public string Message
    {
      get { return _Message; }
      set { _Message = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ExceptionMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [System.Xml.Serialization.XmlElement(@"ExceptionMessage", Order=7)]
    public string ExceptionMessage
    {
      get { return _ExceptionMessage; }
      set { _ExceptionMessage = value; }
    }

    /// <summary>
    /// Optional like the string fields, with 0 as the omitted default. As a plain varint, a
    /// negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    [System.Xml.Serialization.XmlElement(@"TimeStamp", Order=8)]
    public long TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Null until protobuf-net needs to keep an unrecognised field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  }
}
