/*
 * Asks to send reinforcements: the army, the receiver given as a MarchTargetId, and whether the
 * hero goes along, plus an optional IsImmediate flag. Unlike MarchArmyCharacteristics, the target
 * here is an id rather than a KingdomLocation. The first three members are required.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartReinforcementMarchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "StartReinforcementMarchRequest")]
  public class StartReinforcementMarchRequest : global::ProtoBuf.IExtensible
  {
    private ArmyState _Army;
    private MarchTargetId _ReceiverId;
    private bool _WithHero;
    private global::ProtoBuf.IExtension extensionObject;
    private bool _IsImmediate = false;

      /// <summary>Отряд, с которым отправляем подкрепление</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Army", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Army", Order = 1)]
    public ArmyState Army
    {
      get { return _Army; }
      set { _Army = value; }
    }

      /// <summary>Идентификатор получателя подкрепления</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ReceiverId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ReceiverId", Order = 2)]
    public MarchTargetId ReceiverId
    {
      get { return _ReceiverId; }
      set { _ReceiverId = value; }
    }
    /// <summary>
    /// Required, so false is written. IsImmediate below is optional, and false is not written
    /// there, so the two bools behave differently on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"WithHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("WithHero", Order = 3)]
    public bool WithHero
    {
      get { return _WithHero; }
      set { _WithHero = value; }
    }

    /// <summary>
    /// DefaultValue(false) lets protobuf-net skip this field when it is false. A reader that finds
    /// no tag 4 keeps the initializer's false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"IsImmediate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::System.Xml.Serialization.XmlElement("IsImmediate", Order = 4)]
    public bool IsImmediate
    {
      get { return _IsImmediate; }
      set { _IsImmediate = value; }
    }
    /// <summary>
    /// Fields with unknown tags are stored while reading and written back through the lazily
    /// created extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
