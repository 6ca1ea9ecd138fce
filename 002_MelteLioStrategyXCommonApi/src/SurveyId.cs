/*
 * Wraps a single unsigned survey id in its own message, so it can be passed where a message type
 * is expected, as UserIdSurveyId does.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SurveyId")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="SurveyId")]
  public class SurveyId : global::ProtoBuf.IExtensible
  {
    public SurveyId() {}
    
    private uint _Id;
    /// <summary>
    /// Id is required, so a survey id of 0 is still written explicitly.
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
