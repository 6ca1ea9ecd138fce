/*
 * Describes a resource yield place as a data contract that protobuf-net and the .NET XmlSerializer
 * both read and write, plus a wrapper that carries many such places as one message. Each
 * descriptor holds nine scalar fields under fixed protobuf tags 1 to 9. Its XML element order uses
 * the same numbers, so both formats keep one field sequence. The wrapper lets a whole collection
 * be serialized as a single root object, with its items repeated under tag 1. Both classes keep an
 * extension store, so fields they don't declare survive a read followed by a write.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name=@"YieldPlaceDescriptor")]
  [XmlType(TypeName = "YieldPlaceDescriptor")]
  public class YieldPlaceDescriptor : IExtensible
  {
    private string _Resource;
    private int _Tier;
    /// <summary>
    /// Unsigned 64-bit capacities written as plain varints: small values take one or two bytes,
    /// while values near the top of the range take ten.
    /// </summary>
    private ulong _MinCapacity;
    private ulong _MaxCapacity;
    private int _MinCount;
    private int _MaxCount;
    private string _RespawnCD;
    private int _MiningSpeedBoost;
    private int _AmountPerArea;
    /// <summary>
    /// IsRequired makes protobuf-net write this field on every serialize, even when it holds its
    /// default value.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"Resource", DataFormat = DataFormat.Default)]
    [XmlElement("Resource", Order = 1)]
    public string Resource
    {
      get { return _Resource; }
      set { _Resource = value; }
    }
    /// <summary>
    /// TwosComplement writes the int as a plain varint: Tier 3 takes one byte and 300 takes two.
    /// Any negative value is sign-extended to ten bytes.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"Tier", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("Tier", Order = 2)]
    public int Tier
    {
      get { return _Tier; }
      set { _Tier = value; }
    }
    [ProtoMember(3, IsRequired = true, Name=@"MinCapacity", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MinCapacity", Order = 3)]
    public ulong MinCapacity
    {
      get { return _MinCapacity; }
      set { _MinCapacity = value; }
    }
    [ProtoMember(4, IsRequired = true, Name=@"MaxCapacity", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MaxCapacity", Order = 4)]
    public ulong MaxCapacity
    {
      get { return _MaxCapacity; }
      set { _MaxCapacity = value; }
    }
    [ProtoMember(5, IsRequired = true, Name=@"MinCount", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MinCount", Order = 5)]
    public int MinCount
    {
      get { return _MinCount; }
      set { _MinCount = value; }
    }
    [ProtoMember(6, IsRequired = true, Name=@"MaxCount", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MaxCount", Order = 6)]
    public int MaxCount
    {
      get { return _MaxCount; }
      set { _MaxCount = value; }
    }
    [ProtoMember(7, IsRequired = true, Name=@"RespawnCD", DataFormat = DataFormat.Default)]
    [XmlElement("RespawnCD", Order = 7)]
    public string RespawnCD
    {
      get { return _RespawnCD; }
      set { _RespawnCD = value; }
    }
    [ProtoMember(8, IsRequired = true, Name=@"MiningSpeedBoost", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("MiningSpeedBoost", Order = 8)]
    public int MiningSpeedBoost
    {
      get { return _MiningSpeedBoost; }
      set { _MiningSpeedBoost = value; }
    }
    [ProtoMember(9, IsRequired = true, Name=@"AmountPerArea", DataFormat = DataFormat.TwosComplement)]
    [XmlElement("AmountPerArea", Order = 9)]
    public int AmountPerArea
    {
      get { return _AmountPerArea; }
      set { _AmountPerArea = value; }
		}

		/// <summary>
		/// Keeps fields from incoming data that this class doesn't declare, so they are written
		/// back out on the next serialize.
		/// </summary>
		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"YieldPlaceDescriptorsList")]
  [XmlType(TypeName = "YieldPlaceDescriptorsList")]
  public class YieldPlaceDescriptorsList : IExtensible
  {
    /// <summary>
    /// Created empty so a fresh instance always has a list to fill. protobuf-net adds decoded items
    /// to this existing list rather than replacing it.
    /// </summary>
    private List<YieldPlaceDescriptor> _Descriptors = new List<YieldPlaceDescriptor>();
    /// <summary>
    /// Not required: an empty list writes nothing, and decoding a message without tag 1 leaves the
    /// list empty.
    /// </summary>
    [ProtoMember(1, Name=@"Descriptors", DataFormat = DataFormat.Default)]
    [XmlElement("Descriptors", Order = 1)]
    public List<YieldPlaceDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
		}

		private IExtension extensionObject;
	 	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  

}
