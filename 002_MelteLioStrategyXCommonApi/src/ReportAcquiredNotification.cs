/*
 * Message carrying three required values: an integer kind, a 64-bit identifier and a stats object.
 * The kind is a raw int rather than an enum, and the ReportId property here is a plain ulong,
 * separate from the ReportId message class in the same namespace.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"ReportAcquiredNotification")]
  [XmlType(TypeName="ReportAcquiredNotification")]
  public class ReportAcquiredNotification : global::ProtoBuf.IExtensible
  {
    
    private int _ReportKind;
         
    /// <summary>
    /// TwosComplement gives plain varint encoding: a small non-negative kind takes one byte after
    /// the tag, while any negative kind is sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ReportKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("ReportKind",Order=1)]
    public int ReportKind
    {
      get { return _ReportKind; }
      set { _ReportKind = value; }
    }
        
    private ulong _ReportId;
         
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ReportId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("ReportId",Order=2)]
    public ulong ReportId
    {
      get { return _ReportId; }
      set { _ReportId = value; }
    }
        
    private ReportStats _ReportStats;
         
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ReportStats", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("ReportStats",Order=3)]
    public ReportStats ReportStats
    {
      get { return _ReportStats; }
      set { _ReportStats = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
