/*
 * Request with two optional integers, a start offset and a limit, each defaulting to 0 both in the
 * field initializer and in the DefaultValue attribute.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"ReportRangeRequest")]
  [XmlType(TypeName="ReportRangeRequest")]
  public class ReportRangeRequest : global::ProtoBuf.IExtensible
  {
    
    private int _StartOffset = default(int);
    /// <summary>
    /// Because 0 is the declared default, protobuf-net omits a zero StartOffset, and a message
    /// without tag 1 reads back as 0, so absent and zero can't be told apart; a negative value is
    /// sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"StartOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlElement("StartOffset",Order=1)]
    public int StartOffset
    {
      get { return _StartOffset; }
      set { _StartOffset = value; }
    }
    private int _Limit = default(int);
    /// <summary>
    /// Limit follows the same rule as StartOffset: zero is not written at tag 2, and a missing tag
    /// 2 reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    [XmlElement("Limit",Order=2)]
    public int Limit
    {
      get { return _Limit; }
      set { _Limit = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
