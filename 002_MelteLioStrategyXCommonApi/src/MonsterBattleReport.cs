/*
 * Captures the outcome of a battle against a monster: monster kind and level, hit counts, monster
 * and city locations, influence, energy figures, monster health before the hit and its delta,
 * boosts, rewards and player info. All fields except the two player-info fields are required and
 * are written even when they hold zero; the player-info fields are optional nested messages
 * omitted when null. Tags run 1–7, 10–13, 15–17 and 21–23. protobuf-net emits them in ascending
 * tag order regardless of declaration order.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonsterBattleReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="MonsterBattleReport")]
  public class MonsterBattleReport : global::ProtoBuf.IExtensible
  {
    public MonsterBattleReport() {}
    
    private int _MonsterKindId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MonsterKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MonsterKindId", Order = 1)]
    public int MonsterKindId
    {
      get { return _MonsterKindId; }
      set { _MonsterKindId = value; }
    }
    /// <summary>
    /// Required nested bag, written under tag 2 as a length-prefixed submessage.
    /// </summary>
    private LootBag _Rewards;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Rewards", Order = 2)]
    public LootBag Rewards
    {
      get { return _Rewards; }
      set { _Rewards = value; }
    }
    /// <summary>
    /// Normal and critical hit counts are separate int fields. Nothing in this class checks them
    /// against each other or against the health figures.
    /// </summary>
    private int _NormalHits;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"NormalHits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("NormalHits", Order = 3)]
    public int NormalHits
    {
      get { return _NormalHits; }
      set { _NormalHits = value; }
    }
    private int _CriticalHits;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CriticalHits", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("CriticalHits", Order = 4)]
    public int CriticalHits
    {
      get { return _CriticalHits; }
      set { _CriticalHits = value; }
    }
    /// <summary>
    /// MonsterLocation and CityLocation share the same type and are told apart only by their tags,
    /// 5 and 6.
    /// </summary>
    private KingdomLocation _MonsterLocation;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"MonsterLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("MonsterLocation", Order = 5)]
    public KingdomLocation MonsterLocation
    {
      get { return _MonsterLocation; }
      set { _MonsterLocation = value; }
    }
    private KingdomLocation _CityLocation;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"CityLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("CityLocation", Order = 6)]
    public KingdomLocation CityLocation
    {
      get { return _CityLocation; }
      set { _CityLocation = value; }
    }
    /// <summary>
    /// Unsigned, so TwosComplement is a plain varint; for example, 300 is written as 0xAC 0x02.
    /// </summary>
    private ulong _Influence;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"Influence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Influence", Order = 7)]
    public ulong Influence
    {
      get { return _Influence; }
      set { _Influence = value; }
    }
    /// <summary>
    /// Tags 8 and 9 are unused. Any incoming field with either tag goes to the extension object.
    /// </summary>
    private long _Energy;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"Energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("Energy", Order = 10)]
    public long Energy
    {
      get { return _Energy; }
      set { _Energy = value; }
    }
    private HeroEnergyDelta _EnergyDelta;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"EnergyDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("EnergyDelta", Order = 11)]
    public HeroEnergyDelta EnergyDelta
    {
      get { return _EnergyDelta; }
      set { _EnergyDelta = value; }
    }
    /// <summary>
    /// Declared here but given tag and Order 17, so it is written after SustainedAttackNumber (16)
    /// in both protobuf and XML output.
    /// </summary>
    private long _TotalHeroEnergy;
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"TotalHeroEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("TotalHeroEnergy", Order = 17)]
    public long TotalHeroEnergy
    {
      get { return _TotalHeroEnergy; }
      set { _TotalHeroEnergy = value; }
    }
    /// <summary>
    /// Health figures are signed 64-bit. TwosComplement does not zigzag-encode, so a negative value
    /// such as -1 becomes a ten-byte varint.
    /// </summary>
    private long _MonsterHealthBeforeHit;
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"MonsterHealthBeforeHit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MonsterHealthBeforeHit", Order = 12)]
    public long MonsterHealthBeforeHit
    {
      get { return _MonsterHealthBeforeHit; }
      set { _MonsterHealthBeforeHit = value; }
    }
    private long _MonsterHealthDelta;
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"MonsterHealthDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MonsterHealthDelta", Order = 13)]
    public long MonsterHealthDelta
    {
      get { return _MonsterHealthDelta; }
      set { _MonsterHealthDelta = value; }
    }
    /// <summary>
    /// Tag 14 is unused, in the gap between the health delta (13) and the level (15).
    /// </summary>
    private int _MonsterLevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"MonsterLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MonsterLevel", Order = 15)]
    public int MonsterLevel
    {
      get { return _MonsterLevel; }
      set { _MonsterLevel = value; }
    }
    private int _SustainedAttackNumber;
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"SustainedAttackNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("SustainedAttackNumber", Order = 16)]
    public int SustainedAttackNumber
    {
      get { return _SustainedAttackNumber; }
      set { _SustainedAttackNumber = value; }
    }
    /// <summary>
    /// Required nested message under tag 21, after a gap over tags 18 to 20.
    /// </summary>
    private ExtendedBoostList _Boosts;
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"Boosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Boosts", Order = 21)]
    public ExtendedBoostList Boosts
    {
      get { return _Boosts; }
      set { _Boosts = value; }
    }
    /// <summary>
    /// default(UserReportInfo) is null for this reference type. That matches DefaultValue(null), so
    /// protobuf-net writes tag 22 only when a value is set.
    /// </summary>
    private UserReportInfo _ObsoletePlayerInfo = default(UserReportInfo);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ObsoletePlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ObsoletePlayerInfo", Order = 22)]
    public UserReportInfo ObsoletePlayerInfo
    {
      get { return _ObsoletePlayerInfo; }
      set { _ObsoletePlayerInfo = value; }
    }
    /// <summary>
    /// Sits beside ObsoletePlayerInfo with nothing linking them, so a report may carry either, both
    /// or neither.
    /// </summary>
    private ReportInfoContainer _PlayerInfo = default(ReportInfoContainer);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"PlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("PlayerInfo", Order = 23)]
    public ReportInfoContainer PlayerInfo
    {
      get { return _PlayerInfo; }
      set { _PlayerInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
