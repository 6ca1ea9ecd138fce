/*
 * Wraps a list of ChestSpinChars so a whole set of spin entries can travel as one protobuf-net or
 * XML message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChestSpinCharsList")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="ChestSpinCharsList")]
  public class ChestSpinCharsList : global::ProtoBuf.IExtensible
  {
    public ChestSpinCharsList() {}
    
    /// <summary>
    /// Each element is written as its own length-delimited tag 1 entry, in list order. Nothing
    /// filters duplicates, and an empty list produces an empty message.
    /// </summary>
    private global::System.Collections.Generic.List<ChestSpinChars> _List = new global::System.Collections.Generic.List<ChestSpinChars>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("List", Order = 1)]
    public global::System.Collections.Generic.List<ChestSpinChars> List
    {
      get { return _List; }
      set { _List = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
