/*
 * Holds the stats and costs of one combat unit type as a record that both protobuf-net and
 * XmlSerializer can write. Each public property wraps a private field and carries two attributes:
 * a protobuf field number and an XML element whose order matches it, so both formats list the
 * values in the same sequence. Requirements is the only collection and Size the only optional
 * value; everything else is marked required. Unknown protobuf fields read from a stream are kept
 * in an extension object, so they survive a read and write cycle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {
  /// <summary>
  /// The contract name and the XML type name are what appear in serialized data. Renaming the class
  /// alone leaves the stored form unchanged, while changing these strings changes it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatUnitDescriptor")]
  [XmlType(TypeName = "CombatUnitDescriptor")]
  public class CombatUnitDescriptor : IRequirementsProvider, global::ProtoBuf.IExtensible {
    /// <summary>
    /// These are the backing fields for the required numeric properties. They start at 0 and have
    /// no validation, so any value set through a property is stored as given.
    /// </summary>
    private CombatUnitType _UnitType;
    private ulong _TimeInSecs;
    private ulong _Gold;
    private ulong _Health;
    private ulong _Attack;
    private ulong _Defence;
    private ulong _Upkeep;
    private ulong _Speed;
    private ulong _Capacity;
    private ulong _MiningSpeed;
    private ulong _GoldMiningSpeed;
    private ulong _Influence;
    private ulong _XP;
    private ulong _UnitRequirementWeight;
    
    /// <summary>
    /// Field number 1 and XML order 1 identify this value in stored data, and changing a number
    /// stops older data from mapping onto the property. Because IsRequired is true, the value is
    /// written even when it equals the enum's default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UnitType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("UnitType", Order = 1)]
    public CombatUnitType UnitType {
      get { return _UnitType; }
      set { _UnitType = value; }
    }
    /// <summary>
    /// The list starts empty, so a descriptor with no requirements can be iterated without a null
    /// check, unless null is assigned through the setter.
    /// </summary>
    private global::System.Collections.Generic.List< Requirement> _Requirements = new global::System.Collections.Generic.List< Requirement>();

    [global::ProtoBuf.ProtoMember(2, Name=@"Requirements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement("Requirements", Order = 2)]
    public List< Requirement> Requirements {
      get { return _Requirements; }
      set { _Requirements = value; }
    }
    
    /// <summary>
    /// TwosComplement writes the number as a plain varint. The numbering then jumps to 5 for Gold,
    /// so field number 4 and XML order 4 are not used in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"TimeInSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("TimeInSecs", Order = 3)]
    public ulong TimeInSecs {
      get { return _TimeInSecs; }
      set { _TimeInSecs = value; }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Gold", Order = 5)]
    public ulong Gold {
      get { return _Gold; }
      set { _Gold = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Health", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Health", Order = 6)]
    public ulong Health {
      get { return _Health; }
      set { _Health = value; }
    }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Attack", Order = 7)]
    public ulong Attack {
      get { return _Attack; }
      set { _Attack = value; }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Defence", Order = 8)]
    public ulong Defence {
      get { return _Defence; }
      set { _Defence = value; }
    }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"Upkeep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Upkeep", Order = 9)]
    public ulong Upkeep {
      get { return _Upkeep; }
      set { _Upkeep = value; }
    }
    
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Speed", Order = 10)]
    public ulong Speed {
      get { return _Speed; }
      set { _Speed = value; }
    }
    
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Capacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Capacity", Order = 11)]
    public ulong Capacity {
      get { return _Capacity; }
      set { _Capacity = value; }
    }
    
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MiningSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("MiningSpeed", Order = 12)]
    public ulong MiningSpeed {
      get { return _MiningSpeed; }
      set { _MiningSpeed = value; }
    }
    
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"GoldMiningSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("GoldMiningSpeed", Order = 13)]
    public ulong GoldMiningSpeed {
      get { return _GoldMiningSpeed; }
      set { _GoldMiningSpeed = value; }
    }
    
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"Influence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("Influence", Order = 14)]
    public ulong Influence {
      get { return _Influence; }
      set { _Influence = value; }
    }
    
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"XP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("XP", Order = 15)]
    public ulong XP {
      get { return _XP; }
      set { _XP = value; }
    }
    
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"UnitRequirementWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement("UnitRequirementWeight", Order = 16)]
    public ulong UnitRequirementWeight {
      get { return _UnitRequirementWeight; }
      set { _UnitRequirementWeight = value; }
    }

    /// <summary>
    /// With IsRequired false and DefaultValue 0, protobuf-net skips this field when it is 0 and
    /// leaves it at 0 when the field is absent from the input.
    /// </summary>
    private ulong _Size = default(ulong);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"Size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(ulong))]
    [XmlElement("Size", Order = 17)]
    public ulong Size {
      get { return _Size; }
      set { _Size = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net calls this to reach storage for fields it does not recognise. When
    /// createIfMissing is true, the store in extensionObject is created on first need; otherwise a
    /// null field stays null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
