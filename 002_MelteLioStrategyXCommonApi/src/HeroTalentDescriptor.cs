/*
 * Describes one hero talent as data: its id, icon, maximum level, the requirements to unlock it,
 * the boosts it provides, and an enum plus three integers named for its visual placement. Like
 * CombatUnitDescriptor it implements IRequirementsProvider, but it holds no cost values; Gold and
 * TimeInSecs are fixed at 0. Values are serialized by protobuf-net and XmlSerializer in field
 * order 1 to 9, and unknown protobuf fields are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentDescriptor")]
  [XmlType(TypeName = "HeroTalentDescriptor")]
  public class HeroTalentDescriptor : IRequirementsProvider, global::ProtoBuf.IExtensible {
    /// <summary>
    /// Always returns 0. Because this property and TimeInSecs have no setter and no serializer
    /// attributes, neither appears in protobuf or XML data.
    /// </summary>
    public ulong Gold {
			get { return 0; }
		}

		public ulong TimeInSecs {
			get { return 0; }
		}
    private string _TalentId;
    private string _Icon;
    private int _MaxLevel;
    private HeroTalentVisualGroup _VisualGroup;
    private int _VisualTier;
    private int _IndexInTier;
    private int _InConnectionType;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TalentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("TalentId", Order = 1)]
    public string TalentId {
      get { return _TalentId; }
      set { _TalentId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Icon", Order = 2)]
    public string Icon {
      get { return _Icon; }
      set { _Icon = value; }
    }
    
    /// <summary>
    /// Stored as a plain int with no range check here, so zero or negative values pass through
    /// unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("MaxLevel", Order = 3)]
    public int MaxLevel {
      get { return _MaxLevel; }
      set { _MaxLevel = value; }
    }
    /// <summary>
    /// The requirements and boosts lists both start empty, so a talent without them can be iterated
    /// without a null check, unless null is assigned through a setter.
    /// </summary>
    private List< Requirement> _Requirements = new List< Requirement>();

    [global::ProtoBuf.ProtoMember(4, Name=@"Requirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Requirements", Order = 4)]
    public List< Requirement> Requirements {
      get { return _Requirements; }
      set { _Requirements = value; }
    }
    private List<SimpleBoostValue> _Boosts = new List<SimpleBoostValue>();

    [global::ProtoBuf.ProtoMember(5, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Boosts", Order = 5)]
    public List<SimpleBoostValue> Boosts {
      get { return _Boosts; }
      set { _Boosts = value; }
    }
    
    /// <summary>
    /// The enum is written as a plain varint. This value and the three int placement values are
    /// required, so they are written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"VisualGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("VisualGroup", Order = 6)]
    public HeroTalentVisualGroup VisualGroup {
      get { return _VisualGroup; }
      set { _VisualGroup = value; }
    }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"VisualTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("VisualTier", Order = 7)]
    public int VisualTier {
      get { return _VisualTier; }
      set { _VisualTier = value; }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"IndexInTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("IndexInTier", Order = 8)]
    public int IndexInTier {
      get { return _IndexInTier; }
      set { _IndexInTier = value; }
    }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"InConnectionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("InConnectionType", Order = 9)]
    public int InConnectionType {
      get { return _InConnectionType; }
      set { _InConnectionType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
