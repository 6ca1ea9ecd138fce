/*
 * Asks to start an espionage march described by a MarchArmyCharacteristics, with an optional
 * IsImmediate flag. Its members and tags match StartArmyMarchRequest exactly, and the two differ
 * only in contract type.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StartEspionageMarchRequest")]
  [global::System.Xml.Serialization.XmlType(TypeName = "StartEspionageMarchRequest")]
  public class StartEspionageMarchRequest : global::ProtoBuf.IExtensible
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
    /// Because false is the declared default, protobuf-net omits it, and a reader that finds no tag
    /// 2 keeps the initial false. Only true is ever sent.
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
    /// Unrecognised fields are preserved in extensionObject and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
