/*
 * Describes a survey with a single description string instead of per-language ones, plus id, due
 * time, questions and reward, on tags 1 to 5. It holds SurveyQuestionEntry items rather than
 * SurveyQuestion. Its tag numbers also differ from Survey's: due time is tag 3 here and tag 4
 * there. Bytes written for one shape therefore must not be read as the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [global::System.Serializable, ProtoContract(Name = @"SurveyEntry")]
  [XmlType(TypeName = "SurveyEntry")]
  public class SurveyEntry : global::ProtoBuf.IExtensible
  {
    private uint _Id = 0;
    /// <summary>
    /// Optional with default 0, so a zero id is not written and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(0L)]
    [XmlElement(ElementName = "Id", Order = 1)]
    public uint Id
    {
      get { return _Id; }
      set { _Id = value;  }
    }
    private string _Description = "";
    /// <summary>
    /// Empty string by default, and left out of the output when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlElement(ElementName = "Description", Order = 2)]
    public string Description
    {
      get { return _Description; }
      set { _Description = value;  }
    }
    private ulong _DueTimeUTCTicks;
    /// <summary>
    /// Required, so it is always written, zero included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"DueTimeUTCTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [XmlElement(ElementName = "DueTimeUTCTicks", Order = 3)]
    public ulong DueTimeUTCTicks
    {
      get { return _DueTimeUTCTicks; }
      set { _DueTimeUTCTicks = value;  }
    }
    private List<SurveyQuestionEntry> _Questions = new List<SurveyQuestionEntry>();
    /// <summary>
    /// Repeated nested messages, each length-prefixed, appended to the existing list on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = @"Questions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [XmlElement(ElementName = "Questions", Order = 4)]
    public List<SurveyQuestionEntry> Questions
    {
      get { return _Questions; }
      set { _Questions = value; }
    }
    private string _Reward = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    [XmlElement(ElementName = "Reward", Order = 5)]
    public string Reward
    {
      // An empty reward is omitted and reads back as "".
      get { return _Reward; }
      set { _Reward = value;  }
    }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
