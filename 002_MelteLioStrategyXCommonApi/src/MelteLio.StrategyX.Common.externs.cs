/*
 * Returns a success flag plus an optional error message id as a protobuf-net and XML message. The
 * shared True instance and the False helper are short ways to build one. The constructor asserts
 * in debug builds that an error id comes only with a false result.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"BoolAck")]
  [XmlType(TypeName = "BoolAck")]
  public class BoolAck : global::ProtoBuf.IExtensible
  {
    private bool _Result;
    private ErrorMessageId _ErrorMessageId = MelteLio.StrategyX.Common.Api.ErrorMessageId.Empty;
    private IExtension extensionObject;

    /// <summary>
    /// One shared instance, so setting its properties changes it for every code path that uses
    /// BoolAck.True.
    /// </summary>
    public static readonly BoolAck True = new BoolAck(true);

    /// <summary>
    /// The parameterless constructor gives Result false and ErrorMessageId Empty.
    /// </summary>
    public BoolAck()
    {
    }

    public BoolAck(bool result, ErrorMessageId errorMessageId = ErrorMessageId.Empty)
    {
      Result = result;
      // Debug.Assert runs only in DEBUG builds; in other builds a true result with an error id is
      // stored unchanged.
      System.Diagnostics.Debug.Assert(errorMessageId == ErrorMessageId.Empty || !result, "Result should be false if message id is set");
      ErrorMessageId = errorMessageId;
    }

    public static BoolAck False(ErrorMessageId messageId)
    {
      return new BoolAck(false, messageId);
    }

    [ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Result", Order = 1)]
    public bool Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// Empty is both the initial value and the DefaultValue, so protobuf-net leaves it out of the
    /// message and a reader gets Empty back.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = @"ErrorMessageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(ErrorMessageId.Empty)]
    [XmlElement("ErrorMessageId", Order = 2)]
    public ErrorMessageId ErrorMessageId
    {
      get { return _ErrorMessageId; }
      set { _ErrorMessageId = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    public override string ToString()
    {
      return $"{nameof(Result)}: {Result}, {nameof(ErrorMessageId)}: {ErrorMessageId}";
    }
  }
}
