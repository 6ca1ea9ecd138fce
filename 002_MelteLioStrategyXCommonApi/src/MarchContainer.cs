/*
 * Wraps a list of march visual data in one message, so a whole set of marches is sent together as
 * repeated field 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchContainer")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchContainer")]
  public class MarchContainer : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The initializer gives an empty list, so a message with no marches reads back as an empty
    /// list rather than null. The setter can still put null here.
    /// </summary>
    private global::System.Collections.Generic.List<MarchVisualData> _Marches = new global::System.Collections.Generic.List<MarchVisualData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Marches", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Marches", Order = 1)]
    public global::System.Collections.Generic.List<MarchVisualData> Marches
    {
      get { return _Marches; }
      set { _Marches = value; }
    }
    /// <summary>
    /// Unrecognised fields are kept in the lazily created extensionObject and written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
