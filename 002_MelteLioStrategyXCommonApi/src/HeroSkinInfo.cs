/*
 * Carries one unsigned skin number as a one-field message.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroSkinInfo")]
  [Xml.XmlType(TypeName="HeroSkinInfo")]
  public class HeroSkinInfo : global::ProtoBuf.IExtensible
  {
    
    private uint _Skin;
    /// <summary>
    /// Varint-encoded, so values up to 127 take one byte and the largest uint takes five. Because
    /// the field is required, 0 is still sent.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="Skin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Skin", Order = 1)]
    public uint Skin
    {
      get { return _Skin; }
      set { _Skin = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
