/*
 * Pairs a user identifier message with a kingdom number, both required and written every time.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"UserWithKingdomId")]
    [XmlType(TypeName = "UserWithKingdomId")]
    public class UserWithKingdomId : IExtensible
    {
        public UserWithKingdomId() {}
        
        private UserId _UserId;
        [ProtoMember(1, IsRequired = true, Name = @"UserId", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("UserId", Order = 1)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// Kingdom is a plain int here, not a KingdId message. It is written as a two's-complement
        /// varint even when 0.
        /// </summary>
        private int _Kingdom;
        [ProtoMember(2, IsRequired = true, Name = @"Kingdom", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Kingdom", Order = 2)]
        public int Kingdom
        {
            get { return _Kingdom; }
            set { _Kingdom = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
