/*
 * Describes a march target in which MarchTargetKind says which one of three optional info members
 * is filled. Each factory sets the kind and exactly one member, leaving the other two null. A null
 * member is not written by protobuf-net, so a factory-built message carries only the kind and its
 * one member. The public setters change each value on its own, so an instance built by hand must
 * keep kind and member matched itself.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"MarchTargetInfo")]
  [XmlType(TypeName = "MarchTargetInfo")]
  public class MarchTargetInfo : global::ProtoBuf.IExtensible
  {
    private int _MarchTargetKind;
    private UserInfoCropped _UserInfo = null;
    private AllianceHallInfoCropped _AllianceHallInfo = null;
    private NpcCitadelInfoCropped _NpcCitadelInfo = null;
    private IExtension extensionObject;

    /// <summary>
    /// Kind 1 goes with UserInfo.
    /// </summary>
    public static MarchTargetInfo FromUserInfo(UserInfoCropped userInfo)
    {
      return new MarchTargetInfo
      {
        _MarchTargetKind = 1,
        _UserInfo = userInfo
      };
    }

    /// <summary>
    /// Kind 2 goes with AllianceHallInfo.
    /// </summary>
    public static MarchTargetInfo FromAllianceHallInfo(AllianceHallInfoCropped hallInfo)
    {
      return new MarchTargetInfo
      {
        _MarchTargetKind = 2,
        _AllianceHallInfo = hallInfo
      };
    }

    /// <summary>
    /// Kind 4 goes with NpcCitadelInfo; no factory here produces 3.
    /// </summary>
    public static MarchTargetInfo FromNpcCitadelInfo(NpcCitadelInfoCropped npcCitadelInfo)
    {
      return new MarchTargetInfo
      {
        _MarchTargetKind = 4,
        _NpcCitadelInfo = npcCitadelInfo
      };
    }

    /// <summary>
    /// Required, so the kind is always written; the factories set 1, 2 or 4, while a
    /// default-constructed instance holds 0, which matches none of them.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"MarchTargetKind",DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("MarchTargetKind", Order = 1)]
    public int MarchTargetKind
    {
      get { return _MarchTargetKind; }
      set { _MarchTargetKind = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"UserInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("UserInfo", Order = 2)]
    public UserInfoCropped UserInfo
    {
      get { return _UserInfo; }
      set { _UserInfo = value; }
    }
    [ProtoMember(3, IsRequired = false, Name = @"AllianceHallInfo",DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("AllianceHallInfo", Order = 3)]
    public AllianceHallInfoCropped AllianceHallInfo
    {
      get { return _AllianceHallInfo; }
      set { _AllianceHallInfo = value; }
    }
    [ProtoMember(4, IsRequired = false, Name = @"NpcCitadelInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("NpcCitadelInfo", Order = 4)]
    public NpcCitadelInfoCropped NpcCitadelInfo
    {
      get { return _NpcCitadelInfo; }
      set { _NpcCitadelInfo = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
