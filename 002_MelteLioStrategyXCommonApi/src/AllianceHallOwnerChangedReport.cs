/*
 * Message pairing a cropped alliance-hall record at tag 1 with a full alliance record at tag 2,
 * both required object fields serialized by protobuf-net and XmlSerializer through the same
 * property attributes.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceHallOwnerChangedReport")]
  [XmlType(TypeName="AllianceHallOwnerChangedReport")]
  public class AllianceHallOwnerChangedReport : global::ProtoBuf.IExtensible
  {
    
    private AllianceHallInfoCropped _CurrentAHInfo;
         
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurrentAHInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("CurrentAHInfo",Order=1)]
    public AllianceHallInfoCropped CurrentAHInfo
    {
      get { return _CurrentAHInfo; }
      set { _CurrentAHInfo = value; }
    }
        
    private AllianceInfo _FullInfo;
         
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FullInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("FullInfo",Order=2)]
    public AllianceInfo FullInfo
    {
      get { return _FullInfo; }
      set { _FullInfo = value; }
    } 
    #region IExtensible Members

    /// <summary>
    /// Lazily created store for wire fields this class does not declare; GetExtensionObject with
    /// createIfMissing false returns it as is, possibly null, and with true allocates it first.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
