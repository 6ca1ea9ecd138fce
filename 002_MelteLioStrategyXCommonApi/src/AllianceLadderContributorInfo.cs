/*
 * Carries one contributor's entry in an alliance ladder: a point total plus the user's id and
 * short profile. protobuf-net serializes it under fixed field tags 1 to 3, and XmlSerializer
 * writes the same fields in the same element order. All three fields are marked required, so
 * protobuf-net writes them even when they hold default values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"AllianceLadderContributorInfo")]
    [XmlType(TypeName = "AllianceLadderContributorInfo")]
    public class AllianceLadderContributorInfo : global::ProtoBuf.IExtensible
    {
        private ulong _Points;
        /// <summary>
        /// Written as a plain unsigned varint, so 0 takes one byte and 300 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "Points", Order = 1)]
        public ulong Points
        {
            get { return _Points; }
            set { _Points = value; }
        }
        private UserId _UserId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "UserId", Order = 2)]
        public UserId UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        private UserShortInfo _UserShortInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"UserShortInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "UserShortInfo", Order = 3)]
        public UserShortInfo UserShortInfo
        {
            get { return _UserShortInfo; }
            set { _UserShortInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields with unknown tags so they survive a read-then-write round trip; the store
        /// is created lazily, only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
