/*
 * Asks to send an army on a march described by a MarchArmyCharacteristics, with an optional
 * IsImmediate flag. StartEspionageMarchRequest has the same members and tags, so only the contract
 * type tells the two apart.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartArmyMarchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "StartArmyMarchRequest")]
  public class StartArmyMarchRequest : global::ProtoBuf.IExtensible
  {
    private MarchArmyCharacteristics _ArmyChars;
    private global::ProtoBuf.IExtension extensionObject;
    private bool _IsImmediate = false;

      /// <summary>Характеристики похода для направления отряда</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ArmyChars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("ArmyChars", Order = 1)]
    public MarchArmyCharacteristics ArmyChars
    {
      get { return _ArmyChars; }
      set { _ArmyChars = value; }
    }

    /// <summary>
    /// DefaultValue(false) tells protobuf-net to skip writing false, so only true appears on the
    /// wire. A missing field leaves the initializer's false in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"IsImmediate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::System.Xml.Serialization.XmlElement("IsImmediate", Order = 2)]
    public bool IsImmediate
    {
      get { return _IsImmediate; }
      set { _IsImmediate = value; }
    }
    /// <summary>
    /// Fields with unknown tags survive a read-and-write cycle through extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
