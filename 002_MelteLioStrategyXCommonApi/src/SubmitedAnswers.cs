/*
 * Wraps a list of SubmitedAnswer records so a batch of answers can be sent or stored as one
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubmitedAnswers")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SubmitedAnswers")]
  public class SubmitedAnswers : global::ProtoBuf.IExtensible
  {
    public SubmitedAnswers() {}
    
    /// <summary>
    /// The list is created up front so callers can Add without a null check. Entries are written in
    /// list order as repeated tag 1, and no deduplication happens.
    /// </summary>
    private global::System.Collections.Generic.List<SubmitedAnswer> _Answers = new global::System.Collections.Generic.List<SubmitedAnswer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Answers", Order = 1)]
    public global::System.Collections.Generic.List<SubmitedAnswer> Answers
    {
      get { return _Answers; }
      set { _Answers = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
