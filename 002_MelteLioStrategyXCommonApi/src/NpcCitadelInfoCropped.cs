/*
 * Couples a citadel identifier with its kingdom location as a two-field protobuf-net message that
 * XmlSerializer can also handle. Both fields are nested messages, under tags 1 and 2.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"NpcCitadelInfoCropped")]
  [System.Xml.Serialization.XmlType(TypeName="NpcCitadelInfoCropped")]
  public class NpcCitadelInfoCropped : global::ProtoBuf.IExtensible
  {

    private NpcCitadelId _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Id", Order = 1)]
    public NpcCitadelId Id
    {
      get { return _Id; }
      set { _Id = value; }
    }

    private KingdomLocation _Location;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Location", Order = 2)]
    public KingdomLocation Location
    {
      get { return _Location; }
      set { _Location = value; }
    }

    /// <summary>
    /// Keeps fields with unknown tags seen while reading. The explicit interface method hands it to
    /// protobuf-net, which allocates it only when asked with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
