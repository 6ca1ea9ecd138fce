/*
 * Holds one string key and one string value as a protobuf-net message with matching XML elements.
 * StringPairList collects these.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"StringPair")]
  [System.Xml.Serialization.XmlType(TypeName="StringPair")]
  public class StringPair : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Protobuf writes strings as length-prefixed UTF-8. The class applies no format or length
    /// limit to either the key or the value.
    /// </summary>
    private string _Key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Key", Order = 1)]
    public string Key
    {
      get { return _Key; }
      set { _Key = value; }
    }

    private string _Value;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Value", Order = 2)]
    public string Value
    {
      get { return _Value; }
      set { _Value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
