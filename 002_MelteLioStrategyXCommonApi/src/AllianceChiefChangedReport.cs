/*
 * Wraps one user record as a serializable message: protobuf-net reads and writes it as field 1,
 * and XmlSerializer reads and writes it as the NewChiefInfo element, both driven by the attributes
 * on the property.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceChiefChangedReport")]
  [XmlType(TypeName="AllianceChiefChangedReport")]
  public class AllianceChiefChangedReport : global::ProtoBuf.IExtensible
  {
    
    private UserInfoCropped _NewChiefInfo;
         
    /// <summary>
    /// Tag 1 identifies this value on the wire, so renumbering it would stop data written with the
    /// old tag from landing in this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewChiefInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("NewChiefInfo",Order=1)]
    public UserInfoCropped NewChiefInfo
    {
      get { return _NewChiefInfo; }
      set { _NewChiefInfo = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
