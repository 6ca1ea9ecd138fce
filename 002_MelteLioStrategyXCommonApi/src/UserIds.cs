/*
 * Wraps a list of 64-bit user ids as a message holding repeated field 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.Collections.Generic;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"UserIds")]
    [XmlType(TypeName = "UserIds")]
    public class UserIds : IExtensible
    {
        public UserIds() {}
        
        /// <summary>
        /// IsPacked is not set, so each id is written as its own tag-1 varint, and a negative id
        /// takes ten bytes. The list starts empty, so Add works without setup.
        /// </summary>
        private List<long> _Ids = new List<long>();
        [ProtoMember(1, Name = @"Ids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Ids", Order = 1)]
        public List<long> Ids
        {
            get { return _Ids; }
            set { _Ids = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
