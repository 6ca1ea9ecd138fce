/*
 * Wraps a single integer Id as a one-field message under tag 1.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"KingdId")]
    [XmlType(TypeName = "KingdId")]
    public class KingdId : IExtensible
    {
        public KingdId() {}
        
        /// <summary>
        /// Because the field is required, it is written even when 0. As a two's-complement varint,
        /// a negative Id costs ten bytes.
        /// </summary>
        private int _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 1)]
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
