/*
 * Asks to start a hero march: the kind of hero attack and a destination location, plus an optional
 * IsImmediate flag. Unlike the army and espionage requests, it carries no army and no WithHero
 * flag. Attack type and destination are required, and the flag is sent only when it is true.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartHeroMarchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "StartHeroMarchRequest")]
  public class StartHeroMarchRequest : global::ProtoBuf.IExtensible
  {
    private HeroAttackType _HeroAttackType;
    private KingdomLocation _Destination;
    private global::ProtoBuf.IExtension extensionObject;
    private bool _IsImmediate = false;
    /// <summary>
    /// Required, so the zero value of the attack type is written explicitly and not dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeroAttackType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("HeroAttackType", Order = 1)]
    public HeroAttackType HeroAttackType
    {
      get { return _HeroAttackType; }
      set { _HeroAttackType = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Destination", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Destination", Order = 2)]
    public KingdomLocation Destination
    {
      get { return _Destination; }
      set { _Destination = value; }
    }

    /// <summary>
    /// False is the declared default, so protobuf-net writes this field only when it is true. An
    /// absent field reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"IsImmediate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::System.Xml.Serialization.XmlElement("IsImmediate", Order = 3)]
    public bool IsImmediate
    {
      get { return _IsImmediate; }
      set { _IsImmediate = value; }
    }
    /// <summary>
    /// Unknown fields are kept in extensionObject, created on demand, so they round-trip unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
