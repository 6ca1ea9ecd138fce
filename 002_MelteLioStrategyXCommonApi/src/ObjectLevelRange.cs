/*
 * Describes a level range by its two bounds; WatchTowerRequest uses it as its optional Range.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="ObjectLevelRange")]
  [Xml.XmlType(TypeName="ObjectLevelRange")]
  public class ObjectLevelRange : global::ProtoBuf.IExtensible
  {
    
    private int _MinimalLevel;
    /// <summary>
    /// Both bounds are required and are written even at 0. Nothing here checks that MinimalLevel is
    /// at most MaximalLevel, so a range such as 10 to 5 is carried unchanged.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="MinimalLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("MinimalLevel", Order = 1)]
    public int MinimalLevel
    {
      get { return _MinimalLevel; }
      set { _MinimalLevel = value; }
    }
    
    private int _MaximalLevel;
    [ProtoMember(2, IsRequired = true, Name="MaximalLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("MaximalLevel", Order = 2)]
    public int MaximalLevel
    {
      get { return _MaximalLevel; }
      set { _MaximalLevel = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
