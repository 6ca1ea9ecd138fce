/*
 * Captures a march's descriptor and state, together with the boosts applied to it so far, each
 * held as a MarchBoostRecord. Descriptor and state are required. The boosts form repeated field 3,
 * which carries no items when the list is empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarchSnapshot")]
  [global::System.Xml.Serialization.XmlType(TypeName = "MarchSnapshot")]
  public class MarchSnapshot : global::ProtoBuf.IExtensible
  {
    private MarchDescriptor _MarchDescriptor;
    /// <summary>
    /// Typed as MarchState here, while MarchInfo carries its state as a plain int.
    /// </summary>
    private MarchState _MarchState;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Starts empty, so a march with no boosts reads back as an empty list rather than null.
    /// protobuf-net adds the records it reads to this list.
    /// </summary>
    private global::System.Collections.Generic.List<MarchBoostRecord> _AppliedBoosts = new global::System.Collections.Generic.List<MarchBoostRecord>();

      /// <summary>Описатель похода</summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MarchDescriptor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("MarchDescriptor", Order = 1)]
    public MarchDescriptor MarchDescriptor
    {
      get { return _MarchDescriptor; }
      set { _MarchDescriptor = value; }
    }
      /// <summary>Состояние похода</summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MarchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("MarchState", Order = 2)]
    public MarchState MarchState
    {
      get { return _MarchState; }
      set { _MarchState = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"AppliedBoosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("AppliedBoosts", Order = 3)]
    public global::System.Collections.Generic.List<MarchBoostRecord> AppliedBoosts
    {
      get { return _AppliedBoosts; }
      set { _AppliedBoosts = value; }
    }
    /// <summary>
    /// Unknown fields are kept in the lazily created extensionObject and written back unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
