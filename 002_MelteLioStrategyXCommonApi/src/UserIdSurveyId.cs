/*
 * Pairs a UserId message with a SurveyId message. This lets one message name both a user and a
 * survey.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserIdSurveyId")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="UserIdSurveyId")]
  public class UserIdSurveyId : global::ProtoBuf.IExtensible
  {
    public UserIdSurveyId() {}
    
    private UserId _UserId;
    /// <summary>
    /// UserId is a nested message written length-delimited under tag 1. It starts as null until a
    /// caller assigns it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("UserId", Order = 1)]
    public UserId UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private SurveyId _SurveyId;
    /// <summary>
    /// SurveyId is also a nested message, under tag 2, and it starts as null in the same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SurveyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveyId", Order = 2)]
    public SurveyId SurveyId
    {
      get { return _SurveyId; }
      set { _SurveyId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
