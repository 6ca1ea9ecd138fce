/*
 * Reports a single new level value as a one-field message.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroLevelInfo")]
  [Xml.XmlType(TypeName="HeroLevelInfo")]
  public class HeroLevelInfo : global::ProtoBuf.IExtensible
  {
    
    private int _NewLevel;
    /// <summary>
    /// Required, so a level of 0 is still written explicitly rather than left for the reader to
    /// default.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="NewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("NewLevel", Order = 1)]
    public int NewLevel
    {
      get { return _NewLevel; }
      set { _NewLevel = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
