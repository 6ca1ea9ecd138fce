/*
 * Holds a user's research entries as a list of ResearchInfo under repeated field 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"UserResearches")]
    [XmlType(TypeName = "UserResearches")]
    public class UserResearches : IExtensible
    {
        public UserResearches() {}
        
        /// <summary>
        /// Starts empty, so a message with no entries reads back as an empty list. Each entry
        /// carries its own state and optional timer id.
        /// </summary>
        private List<ResearchInfo> _Researches = new List<ResearchInfo>();
        [ProtoMember(1, Name = @"Researches", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Researches", Order = 1)]
        public List<ResearchInfo> Researches
        {
            get { return _Researches; }
            set { _Researches = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
