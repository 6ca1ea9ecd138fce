/*
 * Wraps a list of hero talent descriptors in one message, so the whole sequence travels as
 * repeated field 1 and is not sent item by item.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroTalentsDescriptorList")]
  [global::System.Xml.Serialization.XmlType(TypeName = "HeroTalentsDescriptorList")]
  public class HeroTalentsDescriptorList : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Starts as an empty list, so an instance read from a message with no talents holds zero items
    /// rather than null. Assigning null through the setter is still possible.
    /// </summary>
    private global::System.Collections.Generic.List<HeroTalentDescriptor> _Descriptors = new global::System.Collections.Generic.List<HeroTalentDescriptor>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<HeroTalentDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
    /// <summary>
    /// Keeps fields with unrecognised tags in extensionObject, created only on demand, so they
    /// round-trip unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
