/*
 * Holds one answer option with a single Description string in place of the per-language pair of
 * SurveyQuestionAnswer. Its tags are numbered 1 to 4, so the two types are not interchangeable on
 * the wire.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestionAnswerEntry")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestionAnswerEntry")]
  public class SurveyQuestionAnswerEntry : global::ProtoBuf.IExtensible
  {
    public SurveyQuestionAnswerEntry() {}
    
    private uint _Id = default(uint);
    /// <summary>
    /// Id is optional and is not written when it is 0, so 0 reads back the same as an absent id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlElementAttribute("Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Description;
    /// <summary>
    /// Description has no initializer, so it stays null until assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Description", Order = 2)]
    public string Description
    {
      get { return _Description; }
      set { _Description = value; }
    }
    private uint _QuestionId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionId", Order = 3)]
    public uint QuestionId
    {
      get { return _QuestionId; }
      set { _QuestionId = value; }
    }
    private int _CommentEnable;
    /// <summary>
    /// CommentEnable sits on tag 4 here but tag 5 in SurveyQuestionAnswer. Data written by one type
    /// will not be decoded correctly by the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"CommentEnable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("CommentEnable", Order = 4)]
    public int CommentEnable
    {
      get { return _CommentEnable; }
      set { _CommentEnable = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
