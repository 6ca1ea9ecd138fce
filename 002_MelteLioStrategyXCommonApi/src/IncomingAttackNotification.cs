/*
 * Tells a receiver that an incoming attack changed. ChangeAction says what kind of change
 * happened, ChangedAttack names the march it applies to, and Data may carry details of the attack.
 * Data is the only optional member. It stays null unless set, and a null Data is left out of the
 * protobuf output.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IncomingAttackNotification")]
  [global::System.Xml.Serialization.XmlType(TypeName = "IncomingAttackNotification")]
  public class IncomingAttackNotification : global::ProtoBuf.IExtensible
  {
    private IncomingAttackChangeAction _ChangeAction;
    private MarchId _ChangedAttack;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Null by default. When the sender sets no details, the field is absent on the wire and a
    /// reader sees null, so readers have to handle null here.
    /// </summary>
    private IncomingAttackData _Data = null;

    /// <summary>
    /// Required, so even the zero value of the action type is written explicitly and not dropped as
    /// a default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChangeAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("ChangeAction", Order = 1)]
    public IncomingAttackChangeAction ChangeAction
    {
      get { return _ChangeAction; }
      set { _ChangeAction = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ChangedAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ChangedAttack", Order = 2)]
    public MarchId ChangedAttack
    {
      get { return _ChangedAttack; }
      set { _ChangedAttack = value; }
    }
    /// <summary>
    /// IsRequired = false together with DefaultValue(null) is what lets this member be omitted when
    /// it has no value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("Data", Order = 3)]
    public IncomingAttackData Data
    {
      get { return _Data; }
      set { _Data = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
