/*
 * Records one user's answer to a survey question: an optional record id, a long user id, the
 * survey, question and answer ids, and an optional comment. The four id fields in between are
 * required and always written. Id and Comment are left off the wire while they hold their
 * defaults, and a reader then sees 0 and the empty string again.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SubmitedAnswer")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SubmitedAnswer")]
  public class SubmitedAnswer : global::ProtoBuf.IExtensible
  {
    public SubmitedAnswer() {}
    
    /// <summary>
    /// Id is optional with default 0. protobuf-net skips writing it when it is 0, and the field
    /// initializer gives a reader 0 when tag 1 is absent, so an id of 0 and a missing id cannot be
    /// told apart.
    /// </summary>
    private uint _Id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::System.Xml.Serialization.XmlElementAttribute("Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private long _UserId;
    /// <summary>
    /// UserId is a signed 64-bit varint, so a negative id takes ten bytes. This is a bare number,
    /// unlike the UserId message used in UserIdSurveyId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("UserId", Order = 2)]
    public long UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private uint _SurveyId;
    /// <summary>
    /// SurveyId, QuestionId and AnswerId are unsigned and always written. Nothing here checks that
    /// they refer to existing records or belong together.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"SurveyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveyId", Order = 3)]
    public uint SurveyId
    {
      get { return _SurveyId; }
      set { _SurveyId = value; }
    }
    private uint _QuestionId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionId", Order = 4)]
    public uint QuestionId
    {
      get { return _QuestionId; }
      set { _QuestionId = value; }
    }
    private uint _AnswerId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"AnswerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("AnswerId", Order = 5)]
    public uint AnswerId
    {
      get { return _AnswerId; }
      set { _AnswerId = value; }
    }
    /// <summary>
    /// Comment starts as the empty string, which matches its DefaultValue, so an answer without a
    /// comment sends nothing for tag 6.
    /// </summary>
    private string _Comment = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    [global::System.Xml.Serialization.XmlElementAttribute("Comment", Order = 6)]
    public string Comment
    {
      get { return _Comment; }
      set { _Comment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
