/*
 * Wraps a talent identifier string as a one-field message under tag 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"TalentId")]
    [XmlType(TypeName = "TalentId")]
    public class TalentId : IExtensible
    {
        public TalentId() {}
        
        /// <summary>
        /// HeroTalentWithLevel stores a talent id as a plain string; this type puts the same kind
        /// of value in a message of its own.
        /// </summary>
        private string _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
