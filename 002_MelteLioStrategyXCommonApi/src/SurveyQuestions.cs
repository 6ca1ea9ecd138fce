/*
 * Groups a list of SurveyQuestion messages, so a set of questions can travel as one protobuf-net
 * or XML message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestions")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestions")]
  public class SurveyQuestions : global::ProtoBuf.IExtensible
  {
    public SurveyQuestions() {}
    
    /// <summary>
    /// The list is created at construction, so reading appends into it. An empty list writes no
    /// bytes.
    /// </summary>
    private global::System.Collections.Generic.List<SurveyQuestion> _Questions = new global::System.Collections.Generic.List<SurveyQuestion>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Questions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Questions", Order = 1)]
    public global::System.Collections.Generic.List<SurveyQuestion> Questions
    {
      get { return _Questions; }
      set { _Questions = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
