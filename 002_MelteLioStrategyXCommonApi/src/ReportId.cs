/*
 * Message that wraps a single unsigned 64-bit identifier as required field 1, readable by both
 * protobuf-net and XmlSerializer.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"ReportId")]
  [XmlType(TypeName="ReportId")]
  public class ReportId : global::ProtoBuf.IExtensible
  {
       private ulong _Id;
         
    /// <summary>
    /// Encoded as a varint: ids below 128 take one byte, and values near ulong.MaxValue take ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Id",Order=1)]
    public ulong Id
    {
      get { return _Id; }
      set { _Id = value; }
    } 
    #region IExtensible Members
        
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
