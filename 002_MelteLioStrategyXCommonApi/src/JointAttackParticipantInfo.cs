/*
 * Describes one participant in a joint attack: the participant's march, its army, the user who
 * owns that march, and optional hero information. Three members are required. HeroInfo is the only
 * one that may be missing. BelongsTo is declared last but carries tag 4 and XML Order 4, after
 * HeroInfo on 3. The wire and XML order therefore follow the numbers, not the order of the
 * declarations.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JointAttackParticipantInfo")]
  [global::System.Xml.Serialization.XmlType(TypeName = "JointAttackParticipantInfo")]
  public class JointAttackParticipantInfo : global::ProtoBuf.IExtensible
  {
    private MarchId _ParticipantMarchId;
    private ArmyState _ParticipantArmy;
    private UserId _BelongsTo;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null by default, and left out of protobuf output when null. A reader gets null when the
    /// sender attached no hero information.
    /// </summary>
    private HeroInfo _HeroInfo = null;

      /// <summary>Идентификатор похода участника</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ParticipantMarchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ParticipantMarchId", Order = 1)]
    public MarchId ParticipantMarchId
    {
      get { return _ParticipantMarchId; }
      set { _ParticipantMarchId = value; }
    }
      /// <summary>Отряд участника</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ParticipantArmy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ParticipantArmy", Order = 2)]
    public ArmyState ParticipantArmy
    {
      get { return _ParticipantArmy; }
      set { _ParticipantArmy = value; }
    }

      /// <summary>Информация о герое</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("HeroInfo", Order = 3)]
    public HeroInfo HeroInfo
    {
      get { return _HeroInfo; }
      set { _HeroInfo = value; }
    }
      /// <summary>Идентификатор пользователя, который создал этот поход</summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BelongsTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("BelongsTo", Order = 4)]
    public UserId BelongsTo
    {
      get { return _BelongsTo; }
      set { _BelongsTo = value; }
    }
    /// <summary>
    /// Unknown fields are preserved through extensionObject, created lazily when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
