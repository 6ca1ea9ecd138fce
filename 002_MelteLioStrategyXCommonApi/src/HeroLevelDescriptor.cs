/*
 * Bundles a hero's level, experience, two pairs of skill-point counters, influence and gold into
 * one message, with tags and XML Order 1 to 9. All nine members are required, so each is written
 * even at zero. Each is a plain field with no cross-checks: XP is not compared with TotalXP, nor a
 * skill-point count with its total. Level and skill points are 32-bit; experience, influence and
 * gold are 64-bit.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="HeroLevelDescriptor")]
  [Xml.XmlType(TypeName="HeroLevelDescriptor")]
  public class HeroLevelDescriptor : global::ProtoBuf.IExtensible
  {
    
    private int _Level;
    /// <summary>
    /// Required TwosComplement members are varints. A small non-negative value like 3 takes one
    /// byte, while a negative int is sign-extended and takes ten.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name="Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Level", Order = 1)]
    public int Level
    {
      get { return _Level; }
      set { _Level = value; }
    }
    
    private long _XP;
    [ProtoMember(2, IsRequired = true, Name="XP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("XP", Order = 2)]
    public long XP
    {
      get { return _XP; }
      set { _XP = value; }
    }
    
    private long _TotalXP;
    [ProtoMember(3, IsRequired = true, Name="TotalXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TotalXP", Order = 3)]
    public long TotalXP
    {
      get { return _TotalXP; }
      set { _TotalXP = value; }
    }
    
    private int _MainSkillPoints;
    [ProtoMember(4, IsRequired = true, Name="MainSkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("MainSkillPoints", Order = 4)]
    public int MainSkillPoints
    {
      get { return _MainSkillPoints; }
      set { _MainSkillPoints = value; }
    }
    
    private int _TotalMainSkillPoints;
    /// <summary>
    /// The setter stores any value, so a total smaller than the matching MainSkillPoints is carried
    /// as given.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name="TotalMainSkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TotalMainSkillPoints", Order = 5)]
    public int TotalMainSkillPoints
    {
      get { return _TotalMainSkillPoints; }
      set { _TotalMainSkillPoints = value; }
    }
    
    private int _InvaderSkillPoints;
    [ProtoMember(6, IsRequired = true, Name="InvaderSkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("InvaderSkillPoints", Order = 6)]
    public int InvaderSkillPoints
    {
      get { return _InvaderSkillPoints; }
      set { _InvaderSkillPoints = value; }
    }
    
    private int _TotalInvaderSkillPoints;
    [ProtoMember(7, IsRequired = true, Name="TotalInvaderSkillPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("TotalInvaderSkillPoints", Order = 7)]
    public int TotalInvaderSkillPoints
    {
      get { return _TotalInvaderSkillPoints; }
      set { _TotalInvaderSkillPoints = value; }
    }
    
    private long _Influence;
    [ProtoMember(8, IsRequired = true, Name="Influence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Influence", Order = 8)]
    public long Influence
    {
      get { return _Influence; }
      set { _Influence = value; }
    }
    
    /// <summary>
    /// Gold is signed 64-bit, so a negative balance can be represented and round-trips; nothing
    /// here clamps it at zero.
    /// </summary>
    private long _Gold;
    [ProtoMember(9, IsRequired = true, Name="Gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [Xml.XmlElement("Gold", Order = 9)]
    public long Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
    
    /// <summary>
    /// Unknown tags beyond 9 read from the wire are kept here, so they are written back out
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
