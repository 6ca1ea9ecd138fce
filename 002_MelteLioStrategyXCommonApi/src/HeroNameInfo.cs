/*
 * Carries a hero name string as a one-field message.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroNameInfo")]
  [Xml.XmlType(TypeName="HeroNameInfo")]
  public class HeroNameInfo : global::ProtoBuf.IExtensible
  {
    
    private string _Name;
    /// <summary>
    /// A string travels as length-prefixed UTF-8 under protobuf. The setter takes any string,
    /// including an empty one, with no length or content check here.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Name", Order = 1)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
