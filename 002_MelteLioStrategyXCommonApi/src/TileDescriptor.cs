/*
 * Pairs an NPC citadel state with a text description for one tile.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="TileDescriptor")]
  [Xml.XmlType(TypeName="TileDescriptor")]
  public class TileDescriptor : global::ProtoBuf.IExtensible
  {
    
    private MelteLio.StrategyX.Common.Api.NpcCitadelState _NpcCitadelState;
    /// <summary>
    /// The state enum travels as its underlying number, so readers must share the same enum
    /// numbering to decode it.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="NpcCitadelState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("NpcCitadelState", Order = 1)]
    public MelteLio.StrategyX.Common.Api.NpcCitadelState NpcCitadelState
    {
      get { return _NpcCitadelState; }
      set { _NpcCitadelState = value; }
    }
    
    private string _Description;
    /// <summary>
    /// Required string with no initial value, so a fresh instance holds null until the setter is
    /// called. The setter stores whatever it is given.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Description", Order = 2)]
    public string Description
    {
      get { return _Description; }
      set { _Description = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
