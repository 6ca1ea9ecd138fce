/*
 * Describes one object listed by a watch tower: a type code, generator kind and location, optional
 * level, monster and resource figures, and optional alliance, user and alliance-context details.
 * Tags 1, 2 and 7 are required and always written. The other members are optional and are dropped
 * from the wire when they equal their defaults: zero for numbers and null for nested messages.
 * Tags jump from 7 to 10, 12, 14 and 15, and XML Order follows the same numbers. WatchTowerObjects
 * holds lists of these.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="WatchTowerObject")]
  [Xml.XmlType(TypeName="WatchTowerObject")]
  public class WatchTowerObject : global::ProtoBuf.IExtensible
  {
    
    private int _ObjectType;
    /// <summary>
    /// Required type code, written even at 0. WatchTowerRequest.ObjectType uses the same int form.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("ObjectType", Order = 1)]
    public int ObjectType
    {
      get { return _ObjectType; }
      set { _ObjectType = value; }
    }
    
    private int _GeneratorKind;
    /// <summary>
    /// Required here, unlike the optional GeneratorKind of WatchTowerRequest, so a kind of 0 is
    /// still sent in each object.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="GeneratorKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("GeneratorKind", Order = 2)]
    public int GeneratorKind
    {
      get { return _GeneratorKind; }
      set { _GeneratorKind = value; }
    }
    
    private int _ObjectLevel = default(int);
    /// <summary>
    /// Optional with DefaultValue 0, so a level of 0 is not written. A reader that finds no field 3
    /// also gets 0, so the receiver cannot tell 0 from absent.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name="ObjectLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [Xml.XmlElement("ObjectLevel", Order = 3)]
    public int ObjectLevel
    {
      get { return _ObjectLevel; }
      set { _ObjectLevel = value; }
    }
    
    private int _MonsterKindId = default(int);
    /// <summary>
    /// Same default rule: a monster kind id of 0 is omitted, so a real id of 0 cannot be told apart
    /// from no id at all.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name="MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [Xml.XmlElement("MonsterKindId", Order = 4)]
    public int MonsterKindId
    {
      get { return _MonsterKindId; }
      set { _MonsterKindId = value; }
    }
    
    private ulong _MonsterHealth = default(ulong);
    /// <summary>
    /// Unsigned 64-bit, so health cannot go negative. A value of 300 varint-encodes to two bytes,
    /// and 0 is not written at all.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name="MonsterHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [Xml.XmlElement("MonsterHealth", Order = 5)]
    public ulong MonsterHealth
    {
      get { return _MonsterHealth; }
      set { _MonsterHealth = value; }
    }
    
    private ulong _ResourcesAmount = default(ulong);
    /// <summary>
    /// Same unsigned, omit-at-zero rule as MonsterHealth: an empty pile and a missing field both
    /// read back as 0.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name="ResourcesAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [Xml.XmlElement("ResourcesAmount", Order = 6)]
    public ulong ResourcesAmount
    {
      get { return _ResourcesAmount; }
      set { _ResourcesAmount = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.KingdomLocation _Location = null;
    /// <summary>
    /// Required even though it starts null. The location is a nested message, and its tag 7 places
    /// it after the optional numeric fields in both protobuf and XML order.
    /// </summary>
    [ProtoMember(7, IsRequired = true, Name="Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Location", Order = 7)]
    public MelteLio.StrategyX.Common.Api.KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.AllianceId _CityAllianceId = null;
    /// <summary>
    /// Optional nested id: left null, it writes nothing, and a reader without field 10 keeps null.
    /// </summary>
    [ProtoMember(10, IsRequired = false, Name="CityAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [Xml.XmlElement("CityAllianceId", Order = 10)]
    public MelteLio.StrategyX.Common.Api.AllianceId CityAllianceId
    {
      get { return _CityAllianceId; }
      set { _CityAllianceId = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.AllianceId _MarchAllianceId = null;
    /// <summary>
    /// Separate from CityAllianceId, with its own tag 12, so the two can be set independently or
    /// both left null.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name="MarchAllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [Xml.XmlElement("MarchAllianceId", Order = 12)]
    public MelteLio.StrategyX.Common.Api.AllianceId MarchAllianceId
    {
      get { return _MarchAllianceId; }
      set { _MarchAllianceId = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.UserInfoCropped _UserInfo = null;
    /// <summary>
    /// Optional cropped user details; leaving it null means no field 14 is written.
    /// </summary>
    [ProtoMember(14, IsRequired = false, Name="UserInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [Xml.XmlElement("UserInfo", Order = 14)]
    public MelteLio.StrategyX.Common.Api.UserInfoCropped UserInfo
    {
      get { return _UserInfo; }
      set { _UserInfo = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.AllianceInfoCropped _ContextAllianceInfo = null;
    /// <summary>
    /// Optional cropped alliance details under tag 15; leaving it null means no field 15 is written
    /// and the reader keeps null.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name="ContextAllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [Xml.XmlElement("ContextAllianceInfo", Order = 15)]
    public MelteLio.StrategyX.Common.Api.AllianceInfoCropped ContextAllianceInfo
    {
      get { return _ContextAllianceInfo; }
      set { _ContextAllianceInfo = value; }
    }
    
    /// <summary>
    /// Keeps unknown tags, including any 8, 9, 11 or 13 that arrive on the wire, so they are
    /// written back out unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
