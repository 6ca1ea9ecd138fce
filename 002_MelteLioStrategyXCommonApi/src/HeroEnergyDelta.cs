/*
 * Carries one signed energy change as a single-field message.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroEnergyDelta")]
  [Xml.XmlType(TypeName="HeroEnergyDelta")]
  public class HeroEnergyDelta : global::ProtoBuf.IExtensible
  {
    
    private long _Delta;
    /// <summary>
    /// Required, so a zero delta is still written. Under TwosComplement a negative value such as -5
    /// is sign-extended to 64 bits and takes ten bytes on the wire, while 5 takes one.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="Delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Delta", Order = 1)]
    public long Delta
    {
      get { return _Delta; }
      set { _Delta = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
