/*
 * Wraps a single unsigned question id in a one-field message. It is the element type of
 * SurveyQuestionIds.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyQuestionId")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyQuestionId")]
  public class SurveyQuestionId : global::ProtoBuf.IExtensible
  {
    public SurveyQuestionId() {}
    
    private uint _Id;
    /// <summary>
    /// Required, so the id is written even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElementAttribute("Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
