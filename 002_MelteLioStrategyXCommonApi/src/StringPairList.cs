/*
 * Wraps a list of StringPair entries so that an ordered run of key/value strings travels as one
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"StringPairList")]
  [System.Xml.Serialization.XmlType(TypeName="StringPairList")]
  public class StringPairList : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// As a list rather than a dictionary, it keeps insertion order and allows duplicate or empty
    /// keys. Any lookup must decide which of several equal keys wins.
    /// </summary>
    private System.Collections.Generic.List<StringPair> _List = new System.Collections.Generic.List<StringPair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<StringPair> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
