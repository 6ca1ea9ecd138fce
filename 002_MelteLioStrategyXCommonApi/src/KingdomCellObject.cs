/*
 * Converts a kingdom map cell into KingdomCellObjectRpc, a message that protobuf-net and
 * XmlSerializer can write, and checks whether a cell counts as a resource deposit. ToRpcCell
 * copies most cell fields one to one and derives the two NPC flags from the cell's NPC owner and
 * the caller's user id. It takes the city owner from its argument and passes ruins and satellite
 * data through compression helpers. IsValidResourceDeposit reads only IEssentialKingdomCellObject
 * members, so it works on the message type as well as on any other implementer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Both helpers are extension methods; IsValidResourceDeposit takes the interface, so it applies
  /// to KingdomCellObjectRpc below, which implements it.
  /// </summary>
  public static class KingdomCellObjectEx
  {
    /// <summary>
    /// A cell counts only if its level is above zero and its generator is not the empty one; a
    /// level of 0 or below is rejected whatever its generator.
    /// </summary>
    public static bool IsValidResourceDeposit(this IEssentialKingdomCellObject self)
    {
      return self.ObjectLevel > 0 &&
             self.GeneratorKind != (int)KingdomCellGeneratorType.EmptyGenerator;
    }

    /// <summary>
    /// Returns a new message built from the cell; cityOwnerId comes from the argument, not from the
    /// cell, and myUserId is used only to decide IsMyNpc.
    /// </summary>
    public static KingdomCellObjectRpc ToRpcCell([CanBeNull] this KingdomCellObject self, 
      long myUserId, UserId cityOwnerId)
    {
      // A null cell yields null rather than an empty message, so callers must handle a null
      // result.
      if (self == null)
        return null;
      // An NPC citadel is always sent with level 1, whatever level it held. The assignment writes
      // to the source cell itself, so the caller's object also keeps level 1 after this call.
      if (self.ObjectType == (int)KingdomCellObjectType.NpcCitadel)
        self.ObjectLevel = 1; // make up level
      // IsNpc is true whenever the cell has an NPC owner, and IsMyNpc is true only when that
      // owner's Id equals myUserId, so IsMyNpc implies IsNpc: for owner Id 42 and myUserId 42 both
      // are true, for myUserId 7 only IsNpc is. Ruins and satellite data are not copied as they
      // are but passed through their Compress helpers.
      return new KingdomCellObjectRpc
      {
        ObjectType = self.ObjectType,
        ObjectLevel = self.ObjectLevel,
        MonsterKindId = self.MonsterKindId,
        GeneratorKind = self.GeneratorKind,
        MonsterHealth = self.MonsterHealth,
        CityName = self.CityName,
        ShouldShowCityShield = self.ShouldShowCityShield,
        LastAttackData = self.LastAttackData,
        CityAllianceId = self.CityAllianceId,
        MarchId = self.MarchId,
        MarchAllianceId = self.MarchAllianceId,
        AllianceHallId = self.AllianceHallId,
        AllianceHallConqueror = self.AllianceHallConqueror,
        AllianceHallBonusKind = self.AllianceHallBonusKind,
        ContextAllianceInfoCropped = self.ContextAllianceInfoCropped,
        IsMyNpc = self.NpcOwnerUser != null && self.NpcOwnerUser.Id == myUserId,
        RuinsData = PassiveRuinsDataEx.Compress(self.RuinsData),
        SatelliteData = SatelliteDataEx.Compress(self.SatelliteData),
        CityOwnerId = cityOwnerId,
        IsNpc = self.NpcOwnerUser != null
      };
    }
  }

  /// <summary>
  /// Protobuf field numbers do not follow declaration order (CityOwnerId is 24 while the next
  /// member, LastAttackData, is 15), and each XmlElement Order repeats its field number; changing a
  /// number breaks reading of messages already written with the old one.
  /// </summary>
  [Serializable, ProtoContract(Name = @"KingdomCellObjectRpc")]
  [XmlType(TypeName = "KingdomCellObjectRpc")]
  public class KingdomCellObjectRpc : IEssentialKingdomCellObject, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// ObjectType has no initializer and is the only required member, so it is always written, even
    /// when 0; every other serialized field's initializer equals its DefaultValue.
    /// </summary>
    private int _ObjectType;
    /// <summary>
    /// Because the initializer matches the DefaultValue, protobuf-net can leave a zero level out of
    /// the message and a reader still gets 0.
    /// </summary>
    private int _ObjectLevel = 0;
    private int _MonsterKindId = 0;
    private int _GeneratorKind = 0;
    /// <summary>
    /// MonsterHealth is an unsigned 64-bit value written as a varint, so it can carry values above
    /// long.MaxValue.
    /// </summary>
    private ulong _MonsterHealth = 0;
    /// <summary>
    /// An empty name is not written, and a null name is not written either, so a null CityName
    /// comes back as the empty string after a round trip.
    /// </summary>
    private string _CityName = "";
    private bool _ShouldShowCityShield = false;
    private UserId _CityOwnerId = null;
    private LastAttackData _LastAttackData = null;
    private AllianceId _CityAllianceId = null;
    private MarchId _MarchId = null;
    private AllianceId _MarchAllianceId = null;
    private AllianceHallId _AllianceHallId = null;
    private AllianceId _AllianceHallConqueror = null;
    private int _AllianceHallBonusKind = 0;
    private AllianceInfoCropped _ContextAllianceInfoCropped = null;
    private bool _IsMyNpc = false;
    private CompressedRuinsData _RuinsData = null;
    private CompressedSatelliteData _SatelliteData = null;
    private bool _IsNpc = false;
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = true, Name = @"ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("ObjectType", Order = 1)]
    public int ObjectType
    {
      get { return _ObjectType; }
      set { _ObjectType = value; }
    }
    [ProtoMember(2, IsRequired = false, Name = @"ObjectLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlElement("ObjectLevel", Order = 2)]
    public int ObjectLevel
    {
      get { return _ObjectLevel; }
      set { _ObjectLevel = value; }
    }
    [ProtoMember(3, IsRequired = false, Name = @"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlElement("MonsterKindId", Order = 3)]
    public int MonsterKindId
    {
      get { return _MonsterKindId; }
      set { _MonsterKindId = value; }
    }
    [ProtoMember(4, IsRequired = false, Name = @"GeneratorKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlElement("GeneratorKind", Order = 4)]
    public int GeneratorKind
    {
      get { return _GeneratorKind; }
      set { _GeneratorKind = value; }
    }

    [ProtoMember(6, IsRequired = false, Name = @"MonsterHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlElement("MonsterHealth", Order = 6)]
    public ulong MonsterHealth
    {
      get { return _MonsterHealth; }
      set { _MonsterHealth = value; }
    }

    [ProtoMember(7, IsRequired = false, Name = @"CityName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    [XmlElement("CityName", Order = 7)]
    public string CityName
    {
      get { return _CityName; }
      set { _CityName = value; }
    }

    [ProtoMember(14, IsRequired = false, Name = @"ShouldShowCityShield", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
    [XmlElement("ShouldShowCityShield", Order = 14)]
    public bool ShouldShowCityShield
    {
      get { return _ShouldShowCityShield; }
      set { _ShouldShowCityShield = value; }
    }
    [ProtoMember(24, IsRequired = false, Name = @"CityOwnerId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("CityOwnerId", Order = 24)]
    public UserId CityOwnerId
    {
      get { return _CityOwnerId; }
      set { _CityOwnerId = value; }
    }
    [ProtoMember(15, IsRequired = false, Name = @"LastAttackData", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("LastAttackData", Order = 15)]
    public LastAttackData LastAttackData
    {
      get { return _LastAttackData; }
      set { _LastAttackData = value; }
    }
    [ProtoMember(8, IsRequired = false, Name = @"CityAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("CityAllianceId", Order = 8)]
    public AllianceId CityAllianceId
    {
      get { return _CityAllianceId; }
      set { _CityAllianceId = value; }
    }
    [ProtoMember(9, IsRequired = false, Name = @"MarchId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("MarchId", Order = 9)]
    public MarchId MarchId
    {
      get { return _MarchId; }
      set { _MarchId = value; }
    }
    [ProtoMember(12, IsRequired = false, Name = @"MarchAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("MarchAllianceId", Order = 12)]
    public AllianceId MarchAllianceId
    {
      get { return _MarchAllianceId; }
      set { _MarchAllianceId = value; }
    }
    [ProtoMember(19, IsRequired = false, Name = @"AllianceHallId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("AllianceHallId", Order = 19)]
    public AllianceHallId AllianceHallId
    {
      get { return _AllianceHallId; }
      set { _AllianceHallId = value; }
    }
    [ProtoMember(16, IsRequired = false, Name = @"AllianceHallConqueror", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("AllianceHallConqueror", Order = 16)]
    public AllianceId AllianceHallConqueror
    {
      get { return _AllianceHallConqueror; }
      set { _AllianceHallConqueror = value; }
    }
    [ProtoMember(18, IsRequired = false, Name = @"AllianceHallBonusKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
    [XmlElement("AllianceHallBonusKind", Order = 18)]
    public int AllianceHallBonusKind
    {
      get { return _AllianceHallBonusKind; }
      set { _AllianceHallBonusKind = value; }
    }
    [ProtoMember(17, IsRequired = false, Name = @"ContextAllianceInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("ContextAllianceInfoCropped", Order = 17)]
    public AllianceInfoCropped ContextAllianceInfoCropped
    {
      get { return _ContextAllianceInfoCropped; }
      set { _ContextAllianceInfoCropped = value; }
    }
    [ProtoMember(21, IsRequired = false, Name = @"IsMyNpc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
    [XmlElement("IsMyNpc", Order = 21)]
    public bool IsMyNpc
    {
      get { return _IsMyNpc; }
      set { _IsMyNpc = value; }
    }
    [ProtoMember(23, IsRequired = false, Name = @"RuinsData", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("RuinsData", Order = 23)]
    public CompressedRuinsData RuinsData
    {
      get { return _RuinsData; }
      set { _RuinsData = value; }
    }
    [ProtoMember(22, IsRequired = false, Name = @"SatelliteData", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    [XmlElement("SatelliteData", Order = 22)]
    public CompressedSatelliteData SatelliteData
    {
      get { return _SatelliteData; }
      set { _SatelliteData = value; }
    }
    [ProtoMember(25, IsRequired = false, Name = @"IsNpc", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
    [XmlElement("IsNpc", Order = 25)]
    public bool IsNpc
    {
      get { return _IsNpc; }
      set { _IsNpc = value; }
    }

    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
