/*
 * Wraps a list of hero level descriptors in one message, so the whole sequence travels as repeated
 * field 1 and is not sent item by item.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLevelsDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName = "HeroLevelsDescriptorList")]
  public class HeroLevelsDescriptorList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The initializer supplies an empty list, so a message with no descriptors reads back as an
    /// empty list rather than null. The setter can still assign null.
    /// </summary>
    private global::System.Collections.Generic.List<HeroLevelDescriptor> _Descriptors = new global::System.Collections.Generic.List<HeroLevelDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<HeroLevelDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept in extensionObject, which is created on demand,
    /// and are written out again with the known ones.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
