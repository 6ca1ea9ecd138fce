/*
 * Carries a list of SurveyQuestionAnswer options, so every option can travel together as one
 * message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestionAnswers")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestionAnswers")]
  public class SurveyQuestionAnswers : global::ProtoBuf.IExtensible
  {
    public SurveyQuestionAnswers() {}
    
    /// <summary>
    /// The list is non-null from construction and fills in wire order when read. An empty list
    /// serializes to an empty message.
    /// </summary>
    private global::System.Collections.Generic.List<SurveyQuestionAnswer> _Answers = new global::System.Collections.Generic.List<SurveyQuestionAnswer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Answers", Order = 1)]
    public global::System.Collections.Generic.List<SurveyQuestionAnswer> Answers
    {
      get { return _Answers; }
      set { _Answers = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
