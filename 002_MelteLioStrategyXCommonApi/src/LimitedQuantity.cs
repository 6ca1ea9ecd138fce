/*
 * Pairs a limited flag with an unsigned quantity. Both fields are required, so both are written
 * every time.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"LimitedQuantity")]
    [XmlType(TypeName = "LimitedQuantity")]
    public class LimitedQuantity : IExtensible
    {
        public LimitedQuantity() {}
        
        private bool _IsLimited;
        [ProtoMember(1, IsRequired = true, Name = @"IsLimited", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("IsLimited", Order = 1)]
        public bool IsLimited
        {
            get { return _IsLimited; }
            set { _IsLimited = value; }
        }
        /// <summary>
        /// An unsigned varint covers the full ulong range in at most ten bytes; for example, 300
        /// encodes in two. Nothing in this class links Quantity to IsLimited.
        /// </summary>
        private ulong _Quantity;
        [ProtoMember(2, IsRequired = true, Name = @"Quantity", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Quantity", Order = 2)]
        public ulong Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
