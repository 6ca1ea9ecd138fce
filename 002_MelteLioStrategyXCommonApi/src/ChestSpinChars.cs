/*
 * Describes one spin entry: an int spin number, a ulong cost, and a list of ChestSpinProbability
 * rows. protobuf-net writes them as tags 1 to 3, and XmlSerializer writes them in the same order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestSpinChars")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ChestSpinChars")]
  public class ChestSpinChars : global::ProtoBuf.IExtensible
  {
    public ChestSpinChars() {}
    
    private int _SpinNumber;
    /// <summary>
    /// SpinNumber is a signed varint, so a negative value takes ten bytes on the wire while small
    /// positive ones take one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SpinNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("SpinNumber", Order = 1)]
    public int SpinNumber
    {
      get { return _SpinNumber; }
      set { _SpinNumber = value; }
    }
    private ulong _SpinCost;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SpinCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("SpinCost", Order = 2)]
    public ulong SpinCost
    {
      get { return _SpinCost; }
      set { _SpinCost = value; }
    }
    /// <summary>
    /// The list starts empty rather than null, so callers can Add at once and deserialization has a
    /// list to fill. An empty list writes nothing for tag 3.
    /// </summary>
    private global::System.Collections.Generic.List<ChestSpinProbability> _ProbabilityList = new global::System.Collections.Generic.List<ChestSpinProbability>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ProbabilityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("ProbabilityList", Order = 3)]
    public global::System.Collections.Generic.List<ChestSpinProbability> ProbabilityList
    {
      get { return _ProbabilityList; }
      set { _ProbabilityList = value; }
    }
  
    /// <summary>
    /// Fields with tags this class does not declare are kept here while reading, so they survive a
    /// round trip. The store is created only when first needed.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
