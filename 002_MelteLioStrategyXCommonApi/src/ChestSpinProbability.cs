/*
 * Pairs a double probability with an int rarity level. It is the element type of
 * ChestSpinChars.ProbabilityList.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestSpinProbability")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ChestSpinProbability")]
  public class ChestSpinProbability : global::ProtoBuf.IExtensible
  {
    public ChestSpinProbability() {}
    
    private double _Probability;
    /// <summary>
    /// Nothing here keeps Probability between 0 and 1, or makes the entries of one list add up to
    /// any total. Callers that need that rule must enforce it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("Probability", Order = 1)]
    public double Probability
    {
      get { return _Probability; }
      set { _Probability = value; }
    }
    private int _RarityLevel;
    /// <summary>
    /// RarityLevel is always written, even when it is 0, because IsRequired is set. A negative
    /// level costs ten bytes as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RarityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("RarityLevel", Order = 2)]
    public int RarityLevel
    {
      get { return _RarityLevel; }
      set { _RarityLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
