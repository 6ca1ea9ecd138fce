/*
 * Carries one hero's name, level, skin and the march the hero is in as a message that both
 * protobuf-net and XmlSerializer can write, with each member using the same number as its protobuf
 * field and its XML element order. It also implements IHeroInfo, so code can read it through that
 * interface.
 */
using System;
using System.Xml.Serialization;
using MelteLio.StrategyX.Common.Annotations;
using MelteLio.StrategyX.Common.Utils;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, ProtoContract(Name = @"HeroInfo")]
  [XmlType(TypeName = "HeroInfo")]
  public class HeroInfo : IHeroInfo, global::ProtoBuf.IExtensible
  {
    private HeroNameInfo _NameInfo;
    private uint _Level;
    private HeroSkinInfo _SkinInfo;
    private MarchId _InMarch;
    private IExtension extensionObject;

    /// <summary>
    /// All four members are required, so protobuf-net writes each one even when it holds its
    /// default, such as a Level of 0.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name = @"NameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("NameInfo", Order = 1)]
    public HeroNameInfo NameInfo
    {
      get { return _NameInfo; }
      set { _NameInfo = value; }
    }

    [ProtoMember(2, IsRequired = true, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Level", Order = 2)]
    public uint Level
    {
      get { return _Level; }
      set { _Level = value; }
    }

    [ProtoMember(3, IsRequired = true, Name = @"SkinInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("SkinInfo", Order = 3)]
    public HeroSkinInfo SkinInfo
    {
      get { return _SkinInfo; }
      set { _SkinInfo = value; }
    }

    [ProtoMember(4, IsRequired = true, Name = @"InMarch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("InMarch", Order = 4)]
    public MarchId InMarch
    {
      get { return _InMarch; }
      set { _InMarch = value; }
    }

    /// <summary>
    /// Stores fields read from the wire that this class has no member for, so they survive a
    /// protobuf-net round trip; the store is created on the first call with createIfMissing set.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
