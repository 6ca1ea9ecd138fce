/*
 * Single-description counterpart of SurveyQuestion, carrying SurveyQuestionAnswerEntry items on
 * tags 1 to 4 and 6. Its tag numbers differ from SurveyQuestion's; for example, SurveyId is tag 4
 * here and tag 5 there, so bytes written by one must not be read as the other. Tag 5 is unused,
 * and a field 5 in incoming data ends up in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name = @"SurveyQuestionEntry")]
  [XmlType(TypeName = "SurveyQuestionEntry")]
  public class SurveyQuestionEntry : global::ProtoBuf.IExtensible
  {
    private uint _Id = 0;
    /// <summary>
    /// Optional with default 0, so it is omitted when zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    [XmlElement(ElementName = "Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value;  }
    }
    private string _Description;
    /// <summary>
    /// Required with no initial value, so it is null on a new instance until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Description", Order = 2)]
    public string Description
    {
      get { return _Description; }
      set { _Description = value;  }
    }
    private List<SurveyQuestionAnswerEntry> _Answers = new List<SurveyQuestionAnswerEntry>();
    /// <summary>
    /// Each answer is a length-prefixed nested message, appended to the existing list on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"Answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Answers", Order = 3)]
    public List<SurveyQuestionAnswerEntry> Answers
    {
      get { return _Answers; }
      set { _Answers = value; }
    }
    private uint _SurveyId;
    /// <summary>
    /// Required uint written as a raw varint, so survey id 1 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"SurveyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "SurveyId", Order = 4)]
    public uint SurveyId
    {
      get { return _SurveyId; }
      set { _SurveyId = value;  }
    }
    private SurveyQuestionType _QuestionType;
    /// <summary>
    /// The enum goes out as its integer in a varint under tag 6; SurveyQuestion writes the same
    /// enum type under tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"QuestionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "QuestionType", Order = 6)]
    public SurveyQuestionType QuestionType
    {
      get { return _QuestionType; }
      set { _QuestionType = value;  }
    }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
