/*
 * Holds a list of Survey messages under a single SurveySet field, so a whole set of surveys can
 * travel in one message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Surveys")]
  [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="Surveys")]
  public class Surveys : global::ProtoBuf.IExtensible
  {
    public Surveys() {}
    
    /// <summary>
    /// The list is never null after construction, and its entries keep their order through
    /// serialization. An empty set writes nothing.
    /// </summary>
    private global::System.Collections.Generic.List<Survey> _SurveySet = new global::System.Collections.Generic.List<Survey>();
    [global::ProtoBuf.ProtoMember(1, Name=@"SurveySet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElementAttribute("SurveySet", Order = 1)]
    public global::System.Collections.Generic.List<Survey> SurveySet
    {
      get { return _SurveySet; }
      set { _SurveySet = value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
