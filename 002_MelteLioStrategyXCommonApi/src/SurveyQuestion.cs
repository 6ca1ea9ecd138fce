/*
 * Describes one survey question: id, English and Russian text, its answers, the survey id and a
 * question type. Unlike Survey, both descriptions here are required and start as null rather than
 * empty. Tags 6 and 7 are unused, so incoming fields with those numbers go to the extension
 * object. XML order follows the same numbers, which places QuestionType last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name = @"SurveyQuestion")]
  [XmlType(TypeName = "SurveyQuestion")]
  public class SurveyQuestion : global::ProtoBuf.IExtensible
  {
    private uint _Id = 0;
    /// <summary>
    /// Optional with default 0, unlike SurveyId, which is required and always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    [XmlElement(ElementName = "Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value;  }
    }
    private string _Description_en;
    /// <summary>
    /// Required but with no initial value, so a new question holds null here until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Description_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Description_en", Order = 2)]
    public string Description_en
    {
      get { return _Description_en; }
      set { _Description_en = value;  }
    }
    private string _Description_ru;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Description_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Description_ru", Order = 3)]
    public string Description_ru
    {
      get { return _Description_ru; }
      set { _Description_ru = value;  }
    }
    private List<SurveyQuestionAnswer> _Answers = new List<SurveyQuestionAnswer>();
    /// <summary>
    /// Answers are repeated nested messages; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = @"Answers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Answers", Order = 4)]
    public List<SurveyQuestionAnswer> Answers
    {
      get { return _Answers; }
      set { _Answers = value; }
    }
    private uint _SurveyId;
    /// <summary>
    /// A separate copy of a survey id; the class does not check it against any Survey.Id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"SurveyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "SurveyId", Order = 5)]
    public uint SurveyId
    {
      get { return _SurveyId; }
      set { _SurveyId = value;  }
    }
    private SurveyQuestionType _QuestionType;
    /// <summary>
    /// The enum is written as its integer value in a varint, so changing the enum's numeric values
    /// would change what peers read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"QuestionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "QuestionType", Order = 8)]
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
