/*
 * Holds one row of answer statistics. Each row carries survey, question and answer ids, English
 * and Russian descriptions for each of the three, and a vote count. The survey and question fields
 * repeat on every row, so a reader can use a row without fetching the survey first.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyStatSubmitedAnswersCount")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyStatSubmitedAnswersCount")]
  public class SurveyStatSubmitedAnswersCount : global::ProtoBuf.IExtensible
  {
    public SurveyStatSubmitedAnswersCount() {}
    
    private uint _SurveyId;
    /// <summary>
    /// Tags begin at 2, and no member uses tag 1. Incoming data that carries tag 1 is kept only in
    /// the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SurveyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveyId", Order = 2)]
    public uint SurveyId
    {
      get { return _SurveyId; }
      set { _SurveyId = value; }
    }
    private string _SurveyDescription_en;
    /// <summary>
    /// The survey description pair is required but starts as null. Each language has its own tag,
    /// and renumbering either one would break existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SurveyDescription_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveyDescription_en", Order = 3)]
    public string SurveyDescription_en
    {
      get { return _SurveyDescription_en; }
      set { _SurveyDescription_en = value; }
    }
    private string _SurveyDescription_ru;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SurveyDescription_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveyDescription_ru", Order = 4)]
    public string SurveyDescription_ru
    {
      get { return _SurveyDescription_ru; }
      set { _SurveyDescription_ru = value; }
    }
    private uint _QuestionId;
    /// <summary>
    /// QuestionId and its descriptions on tags 5 to 7 identify the question this count belongs to.
    /// Nothing here checks that the question is part of SurveyId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionId", Order = 5)]
    public uint QuestionId
    {
      get { return _QuestionId; }
      set { _QuestionId = value; }
    }
    private string _QuestionDescription_en;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"QuestionDescription_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionDescription_en", Order = 6)]
    public string QuestionDescription_en
    {
      get { return _QuestionDescription_en; }
      set { _QuestionDescription_en = value; }
    }
    private string _QuestionDescription_ru;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"QuestionDescription_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionDescription_ru", Order = 7)]
    public string QuestionDescription_ru
    {
      get { return _QuestionDescription_ru; }
      set { _QuestionDescription_ru = value; }
    }
    private uint _AnswerId;
    /// <summary>
    /// AnswerId on tag 8 and its descriptions on tags 9 and 10 name the option being counted. Each
    /// answer of a question therefore gets its own row.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"AnswerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("AnswerId", Order = 8)]
    public uint AnswerId
    {
      get { return _AnswerId; }
      set { _AnswerId = value; }
    }
    private string _AnswerDescription_en;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"AnswerDescription_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("AnswerDescription_en", Order = 9)]
    public string AnswerDescription_en
    {
      get { return _AnswerDescription_en; }
      set { _AnswerDescription_en = value; }
    }
    private string _AnswerDescription_ru;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"AnswerDescription_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("AnswerDescription_ru", Order = 10)]
    public string AnswerDescription_ru
    {
      get { return _AnswerDescription_ru; }
      set { _AnswerDescription_ru = value; }
    }
    private uint _Votes;
    /// <summary>
    /// Votes is an unsigned varint, so it cannot go negative. A value of 0 is still written because
    /// the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"Votes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("Votes", Order = 11)]
    public uint Votes
    {
      get { return _Votes; }
      set { _Votes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Any field with a tag not declared above is kept here while reading and written back out, so
    /// a newer sender's extra data survives a pass through this type.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
