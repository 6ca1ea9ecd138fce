/*
 * Request message that pairs a timer identifier with an inventory identifier string, under
 * protobuf tags 1 and 2 and in the same XML element order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"BoostRequest")]
    [XmlType(TypeName = "BoostRequest")]
    public class BoostRequest : IExtensible
    {
        public BoostRequest() {}
        
        private TimerId _TimerId;
        [ProtoMember(1, IsRequired = true, Name = @"TimerId", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("TimerId", Order = 1)]
        public TimerId TimerId
        {
            get { return _TimerId; }
            set { _TimerId = value; }
        }
        private string _InventoryId;
        [ProtoMember(2, IsRequired = true, Name = @"InventoryId", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("InventoryId", Order = 2)]
        public string InventoryId
        {
            get { return _InventoryId; }
            set { _InventoryId = value; }
        }
        /// <summary>
        /// The extension object keeps any wire fields whose tags this class does not declare, so
        /// they are written back when the message is serialized again. protobuf-net creates it only
        /// when it asks with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
