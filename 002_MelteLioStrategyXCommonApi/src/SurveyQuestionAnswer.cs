/*
 * Describes one answer option of a survey question. It holds an optional id, English and Russian
 * descriptions, the owning question id, and an int CommentEnable value. Every field except Id is
 * marked required and written on each serialization.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestionAnswer")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestionAnswer")]
  public class SurveyQuestionAnswer : global::ProtoBuf.IExtensible
  {
    public SurveyQuestionAnswer() {}
    
    private uint _Id = default(uint);
    /// <summary>
    /// Id is left off the wire when it is 0, so a newly created option with no id yet travels
    /// without tag 1 and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlElementAttribute("Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private string _Description_en;
    /// <summary>
    /// Both description strings have no initializer and stay null until set. Each language has its
    /// own tag, so adding another language means adding a new field number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Description_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Description_en", Order = 2)]
    public string Description_en
    {
      get { return _Description_en; }
      set { _Description_en = value; }
    }
    private string _Description_ru;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Description_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Description_ru", Order = 3)]
    public string Description_ru
    {
      get { return _Description_ru; }
      set { _Description_ru = value; }
    }
    private uint _QuestionId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionId", Order = 4)]
    public uint QuestionId
    {
      get { return _QuestionId; }
      set { _QuestionId = value; }
    }
    private int _CommentEnable;
    /// <summary>
    /// CommentEnable is an int rather than a bool, so any value can be stored. How it is read is up
    /// to the code that uses this message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"CommentEnable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("CommentEnable", Order = 5)]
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
