/*
 * Wraps a list of march identifiers as a message holding repeated field 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"MarchIds")]
    [XmlType(TypeName = "MarchIds")]
    public class MarchIds : IExtensible
    {
        public MarchIds() {}
        
        /// <summary>
        /// Starts empty, so a message read with no Ids entries gives an empty list. XmlSerializer
        /// writes each entry as its own Ids element with no wrapping element.
        /// </summary>
        private List<MarchId> _Ids = new List<MarchId>();
        [ProtoMember(1, Name = @"Ids", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Ids", Order = 1)]
        public List<MarchId> Ids
        {
            get { return _Ids; }
            set { _Ids = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
