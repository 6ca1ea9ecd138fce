/*
 * Describes a request to join an existing joint attack: the march to join, the army that joins,
 * and whether the hero goes along. All three members are required. Their tags are 1, 3 and 4; no
 * member in this contract uses tag 2.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"JointAttackParticipantCharacteristics")]
  [global::System.Xml.Serialization.XmlType(TypeName = "JointAttackParticipantCharacteristics")]
  public class JointAttackParticipantCharacteristics : global::ProtoBuf.IExtensible
  {
    private MarchId _JointAttackId;
    private ArmyState _Army;
    private bool _WithHero;
    private global::ProtoBuf.IExtension extensionObject;

      /// <summary>Айди похода, к которому желаем присоединиться</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"JointAttackId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("JointAttackId", Order = 1)]
    public MarchId JointAttackId
    {
      get { return _JointAttackId; }
      set { _JointAttackId = value; }
    }

      /// <summary>Отряд, с которым присоединяемся</summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Army", Order = 3)]
    public ArmyState Army
    {
      get { return _Army; }
      set { _Army = value; }
    }
    /// <summary>
    /// Required bool, so false is written explicitly rather than omitted as a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"WithHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("WithHero", Order = 4)]
    public bool WithHero
    {
      get { return _WithHero; }
      set { _WithHero = value; }
    }
    /// <summary>
    /// Fields with tags this contract does not know, tag 2 included, are kept in extensionObject
    /// and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
