/*
 * Message whose two alliance fields, a cropped record at tag 1 and a full record at tag 2, are
 * both optional, so an instance may carry neither and serialize to an empty protobuf payload.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"AllianceLeftReport")]
  [XmlType(TypeName="AllianceLeftReport")]
  public class AllianceLeftReport : global::ProtoBuf.IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ObsoleteFormerAlliance", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("ObsoleteFormerAlliance",Order=1)]
    public AllianceInfoCropped ObsoleteFormerAlliance
    {
      get { return _ObsoleteFormerAlliance; }
      set { _ObsoleteFormerAlliance = value; }
    }
    private AllianceInfoCropped _ObsoleteFormerAlliance = null;
    /// <summary>
    /// DefaultValue(null) tells protobuf-net that null is the default, so a null FormerAlliance is
    /// left off the wire, and a reader that finds no tag 2 keeps the null from the field
    /// initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"FormerAlliance", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("FormerAlliance",Order=2)]
    public AllianceInfo FormerAlliance
    {
      get { return _FormerAlliance; }
      set { _FormerAlliance = value; }
    }
    private AllianceInfo _FormerAlliance = null;

    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
