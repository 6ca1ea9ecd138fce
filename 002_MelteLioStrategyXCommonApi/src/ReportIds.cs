/*
 * Message holding a list of unsigned 64-bit ids as repeated field 1, with each id written as its
 * own tag and varint.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"ReportIds")]
  [XmlType(TypeName="ReportIds")]
  public class ReportIds : global::ProtoBuf.IExtensible
  {
       /// <summary>
       /// Initialized to an empty list, so Ids is not null after construction; an empty list writes
       /// nothing, and for Ids {5, 300} protobuf-net emits 08 05 08 AC 02.
       /// </summary>
       private global::System.Collections.Generic.List<ulong> _Ids = new global::System.Collections.Generic.List<ulong>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Ids",Order=1)]
    public global::System.Collections.Generic.List<ulong> Ids
    {
      get { return _Ids; }
      set { _Ids = value; }
    } 
    #region IExtensible Members
        
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
}
