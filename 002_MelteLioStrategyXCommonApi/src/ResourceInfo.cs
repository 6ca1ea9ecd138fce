/*
 * Reports one resource as its type, an unsigned amount and a fractional delta, all of them
 * required.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="ResourceInfo")]
  [Xml.XmlType(TypeName="ResourceInfo")]
  public class ResourceInfo : global::ProtoBuf.IExtensible
  {
    
    private MelteLio.StrategyX.Common.Api.ResourceType _ResourceType;
    /// <summary>
    /// The resource type travels as its enum's underlying number, so sender and reader must agree
    /// on that numbering.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="ResourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("ResourceType", Order = 1)]
    public MelteLio.StrategyX.Common.Api.ResourceType ResourceType
    {
      get { return _ResourceType; }
      set { _ResourceType = value; }
    }
    
    private ulong _Amount;
    /// <summary>
    /// Unsigned, so an amount cannot be negative. A value of 1000 needs ten bits and varint-encodes
    /// to two bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name="Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Amount", Order = 2)]
    public ulong Amount
    {
      get { return _Amount; }
      set { _Amount = value; }
    }
    
    private double _Delta;
    /// <summary>
    /// Unlike Amount, Delta is a double, so it can be negative or fractional, for example -2.5. It
    /// is a separate value and is not applied to Amount here.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name="Delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Delta", Order = 3)]
    public double Delta
    {
      get { return _Delta; }
      set { _Delta = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
