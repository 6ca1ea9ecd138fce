/*
 * Envelope for one RPC message: a message type, a call id, a method name and an opaque byte
 * payload, plus an optional message id. The payload stays as raw bytes, so whatever it contains is
 * serialized and read separately from this frame.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"RpcFrame")]
    [XmlType(TypeName = "RpcFrame")]
    public class RpcFrame : IExtensible
    {
        public RpcFrame() {}
        
        private RpcMessageType _MessageType;
        [ProtoMember(1, IsRequired = true, Name = @"MessageType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("MessageType", Order = 1)]
        public RpcMessageType MessageType
        {
            get { return _MessageType; }
            set { _MessageType = value; }
        }
        /// <summary>
        /// Two's-complement varint: call id 1 takes one byte, while a negative id takes ten.
        /// </summary>
        private int _CallId;
        [ProtoMember(2, IsRequired = true, Name = @"CallId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("CallId", Order = 2)]
        public int CallId
        {
            get { return _CallId; }
            set { _CallId = value; }
        }
        private string _MethodName;
        [ProtoMember(3, IsRequired = true, Name = @"MethodName", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("MethodName", Order = 3)]
        public string MethodName
        {
            get { return _MethodName; }
            set { _MethodName = value; }
        }
        /// <summary>
        /// Written as a length-delimited byte field. This class neither reads nor checks the bytes.
        /// </summary>
        private byte[] _Data;
        [ProtoMember(4, IsRequired = true, Name = @"Data", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Data", Order = 4)]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        /// <summary>
        /// Optional with default 0, so a MessageId of 0 is not written and an absent tag 5 reads
        /// back as 0. For example, MessageId 7 adds two bytes: one for the key of tag 5 and one for
        /// the value.
        /// </summary>
        private int _MessageId = 0;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"MessageId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        [XmlElement("MessageId", Order = 5)]
        public int MessageId
        {
            get { return _MessageId; }
            set { _MessageId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
