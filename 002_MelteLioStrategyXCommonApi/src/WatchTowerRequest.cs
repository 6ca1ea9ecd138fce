/*
 * Describes a watch tower search: a required object type plus an optional generator kind,
 * monster-hideout flag, page number and level range. Only ObjectType is always written. Each other
 * member is omitted when it holds its default, so an untouched request sends just the type and
 * reads back as page 0, kind 0, false and no range.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="WatchTowerRequest")]
  [Xml.XmlType(TypeName="WatchTowerRequest")]
  public class WatchTowerRequest : global::ProtoBuf.IExtensible
  {
    
    private int _ObjectType;
    [ProtoMember(1, IsRequired = true, Name="ObjectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("ObjectType", Order = 1)]
    public int ObjectType
    {
      get { return _ObjectType; }
      set { _ObjectType = value; }
    }
    
    private int _GeneratorKind = default(int);
    /// <summary>
    /// Default 0 is not sent, so a kind of 0 and no kind at all arrive the same way.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name="GeneratorKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    [Xml.XmlElement("GeneratorKind", Order = 2)]
    public int GeneratorKind
    {
      get { return _GeneratorKind; }
      set { _GeneratorKind = value; }
    }
    
    private bool _GeneratorIsMonsterHideout = default(bool);
    /// <summary>
    /// Tag 4 is declared before PageNumber's tag 3, but XML output follows Order and places
    /// PageNumber first. The default false is not written, so only true shows up on the wire.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name="GeneratorIsMonsterHideout", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [Xml.XmlElement("GeneratorIsMonsterHideout", Order = 4)]
    public bool GeneratorIsMonsterHideout
    {
      get { return _GeneratorIsMonsterHideout; }
      set { _GeneratorIsMonsterHideout = value; }
    }
    
    private uint _PageNumber = default(uint);
    /// <summary>
    /// The value 0 is the default and is omitted on the wire, so a missing page number reads back
    /// as 0.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name="PageNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [Xml.XmlElement("PageNumber", Order = 3)]
    public uint PageNumber
    {
      get { return _PageNumber; }
      set { _PageNumber = value; }
    }
    
    private MelteLio.StrategyX.Common.Api.ObjectLevelRange _Range = null;
    /// <summary>
    /// Null leaves the range out. Once set, it is written as nested ObjectLevelRange message 5,
    /// whose two bounds are themselves required.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name="Range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [Xml.XmlElement("Range", Order = 5)]
    public MelteLio.StrategyX.Common.Api.ObjectLevelRange Range
    {
      get { return _Range; }
      set { _Range = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
