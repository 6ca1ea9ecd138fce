/*
 * Message holding only an alliance name, serialized as string field 1 by protobuf-net and as the
 * AllianceName element by XmlSerializer.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceDisbandReport")]
  [XmlType(TypeName="AllianceDisbandReport")]
  public class AllianceDisbandReport : global::ProtoBuf.IExtensible
  {
       private string _AllianceName;
         
    /// <summary>
    /// Explicit public parameterless constructor, which XmlSerializer needs to create the object
    /// before it fills AllianceName; the name stays null until set.
    /// </summary>
    public AllianceDisbandReport() {}
        
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("AllianceName",Order=1)]
    public string AllianceName
    {
      get { return _AllianceName; }
      set { _AllianceName = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
