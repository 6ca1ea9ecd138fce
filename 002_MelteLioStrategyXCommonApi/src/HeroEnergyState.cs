/*
 * Pairs an energy amount with a last-update value in one message. The two are independent fields
 * and nothing here keeps them in step.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroEnergyState")]
  [Xml.XmlType(TypeName="HeroEnergyState")]
  public class HeroEnergyState : global::ProtoBuf.IExtensible
  {
    
    private long _EnergyAmount;
    [ProtoMember(1, IsRequired = true, Name="EnergyAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("EnergyAmount", Order = 1)]
    public long EnergyAmount
    {
      get { return _EnergyAmount; }
      set { _EnergyAmount = value; }
    }
    
    private long _LastUpdateTime;
    /// <summary>
    /// Tag 4 and XML Order 4 follow tag 1, with no 2 or 3 in this type. Readers match fields by
    /// these numbers, so they must stay unchanged for existing data to decode. Any tag 2 or 3
    /// arriving on the wire lands in the extension object.
    /// </summary>
    [ProtoMember(4, IsRequired = true, Name="LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("LastUpdateTime", Order = 4)]
    public long LastUpdateTime
    {
      get { return _LastUpdateTime; }
      set { _LastUpdateTime = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
