/*
 * Holds one free-text comment together with the question and answer ids it was left on.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyStatComments")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyStatComments")]
  public class SurveyStatComments : global::ProtoBuf.IExtensible
  {
    public SurveyStatComments() {}
    
    private uint _QuestionId;
    /// <summary>
    /// Tags start at 3, and XML Order starts at 3 as well. Any tag 1 or 2 found in incoming data
    /// lands in the extension object instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"QuestionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("QuestionId", Order = 3)]
    public uint QuestionId
    {
      get { return _QuestionId; }
      set { _QuestionId = value; }
    }
    private uint _AnswerId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"AnswerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("AnswerId", Order = 4)]
    public uint AnswerId
    {
      get { return _AnswerId; }
      set { _AnswerId = value; }
    }
    private string _Comment;
    /// <summary>
    /// Comment is required but has no initializer, so it stays null until set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("Comment", Order = 5)]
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
