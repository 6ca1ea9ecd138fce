/*
 * Wraps a list of BiomeDescriptor entries as one message. The list is written as repeated protobuf
 * field 1 and as repeated Descriptors elements in XML.
 */
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  using Xml = System.Xml.Serialization;
  
  
  [global::System.Serializable, ProtoContract(Name="BiomesDescriptors")]
  [Xml.XmlType(TypeName="BiomesDescriptors")]
  public class BiomesDescriptors : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Starts as an empty list so callers can Add without a null check. An empty list writes no
    /// field 1 entries at all. On read, protobuf-net appends decoded items to whatever list is
    /// already present.
    /// </summary>
    private global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.BiomeDescriptor> _Descriptors = new global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.BiomeDescriptor>();
    [ProtoMember(1, Name="Descriptors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [Xml.XmlElement("Descriptors", Order = 1)]
    public global::System.Collections.Generic.List<MelteLio.StrategyX.Common.Api.BiomeDescriptor> Descriptors
    {
      get { return _Descriptors; }
      set { _Descriptors = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
