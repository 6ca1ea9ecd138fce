/*
 * Holds a list of SurveyQuestionId messages, so a set of question ids can be sent in one message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestionIds")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestionIds")]
  public class SurveyQuestionIds : global::ProtoBuf.IExtensible
  {
    public SurveyQuestionIds() {}
    
    /// <summary>
    /// Each id is written as a nested message rather than a packed number, so every entry carries
    /// its own tag and length bytes. The list starts empty and keeps its order.
    /// </summary>
    private global::System.Collections.Generic.List<SurveyQuestionId> _QuestionIds = new global::System.Collections.Generic.List<SurveyQuestionId>();
    [global::ProtoBuf.ProtoMember(1, Name=@"QuestionIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionIds", Order = 1)]
    public global::System.Collections.Generic.List<SurveyQuestionId> QuestionIds
    {
      get { return _QuestionIds; }
      set { _QuestionIds = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
