/*
 * Pairs a double probability with an unsigned 64-bit price pool amount in one protobuf-net
 * message. XmlSerializer can also write it, using the same field order.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestPricePoolProbability")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ChestPricePoolProbability")]
  public class ChestPricePoolProbability : global::ProtoBuf.IExtensible
  {
    public ChestPricePoolProbability() {}
    
    private double _Probability;
    /// <summary>
    /// Tag 1 with IsRequired means the value is written even when it is 0.0. Renumbering the tag
    /// would stop data written under the old number from being read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("Probability", Order = 1)]
    public double Probability
    {
      get { return _Probability; }
      set { _Probability = value; }
    }
    private ulong _PricePool;
    /// <summary>
    /// PricePool is written as a varint under tag 2, so small amounts take few bytes and the
    /// largest ulong takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PricePool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("PricePool", Order = 2)]
    public ulong PricePool
    {
      get { return _PricePool; }
      set { _PricePool = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
