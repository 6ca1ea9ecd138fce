/*
 * Message with a satellite's id, location and level, all required, plus an optional cropped record
 * of its previous owner. Its tag layout matches SatelliteCapturedByEnemyReport, with the user
 * record at tag 3 and the level at tag 4, but there the user is required and here it may be
 * missing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"SatelliteCapturedReport")]
  [XmlType(TypeName="SatelliteCapturedReport")]
  public class SatelliteCapturedReport : global::ProtoBuf.IExtensible
  {
    
    private int _SatelliteId;
         
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SatelliteId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SatelliteId",Order=1)]
    public int SatelliteId
    {
      get { return _SatelliteId; }
      set { _SatelliteId = value; }
    }
        
    private KingdomLocation _SatelliteLocation;
         
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SatelliteLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("SatelliteLocation",Order=2)]
    public KingdomLocation SatelliteLocation
    {
      get { return _SatelliteLocation; }
      set { _SatelliteLocation = value; }
    }
    
    /// <summary>
    /// Optional with DefaultValue(null), so a null owner is not written, and a payload without tag
    /// 3 leaves the property null; code reading PreviousOwner has to handle null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PreviousOwner", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("PreviousOwner",Order=3)]
    public UserInfoCropped PreviousOwner
    {
      get { return _PreviousOwner; }
      set { _PreviousOwner = value; }
    }
    private UserInfoCropped _PreviousOwner = null;
    
    private int _SatelliteLevel;
         
    /// <summary>
    /// Required varint int at tag 4; a level of 0 is still written, because protobuf-net does not
    /// skip required fields at their default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SatelliteLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("SatelliteLevel",Order=4)]
    public int SatelliteLevel
    {
      get { return _SatelliteLevel; }
      set { _SatelliteLevel = value; }
    } 
    #region IExtensible Members

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
  
}
