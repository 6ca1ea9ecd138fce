/*
 * Message with up to three values: an optional cropped alliance record, a required text message
 * and an optional full alliance record. The properties are declared in tag order 1, 3, 2, but
 * protobuf-net follows the tag numbers and XmlSerializer follows the Order numbers, not the
 * declaration order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceExpelledFromReport")]
  [XmlType(TypeName="AllianceExpelledFromReport")]
  public class AllianceExpelledFromReport : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional with DefaultValue(null): when the property is null, protobuf-net writes nothing for
    /// tag 1, and when tag 1 is absent on read, the field keeps its null initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ObsoleteAlliance", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("ObsoleteAlliance",Order=1)]
    public AllianceInfoCropped ObsoleteAlliance
    {
      get { return _ObsoleteAlliance; }
      set { _ObsoleteAlliance = value; }
    }
    private AllianceInfoCropped _ObsoleteAlliance = null;
        
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Alliance", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("Alliance",Order=3)]
    public AllianceInfo Alliance
    {
      get { return _Alliance; }
      set { _Alliance = value; }
    }
    private AllianceInfo _Alliance = null;
    
    private string _Message;
         
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Message",Order=2)]
    public string Message
    {
      get { return _Message; }
      set { _Message = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
