/*
 * Returns a success flag and an updated tick count as one message for protobuf-net and
 * XmlSerializer. Both members are required, and unknown fields are kept in the extension object.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MigrateToKingdomResult")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"MigrateToKingdomResult")]
    public partial class MigrateToKingdomResult : global::ProtoBuf.IExtensible
    {
        public MigrateToKingdomResult() {}
        
        /// <summary>
        /// Because Success is required, protobuf-net writes it even when false: key 8, from (1
        /// &lt;&lt; 3) | 0, then value 0. The record is therefore present in the bytes either way.
        /// </summary>
        private bool _Success;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Success", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Success", Order = 1)]
        public bool Success
        {
            get { return _Success; }
            set { _Success = value; }
        }
        /// <summary>
        /// Stored as a plain varint under TwosComplement. Nothing here converts it, so callers
        /// decide how to read the ticks.
        /// </summary>
        private long _UpdatedLastMigrationUTCTicks;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UpdatedLastMigrationUTCTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"UpdatedLastMigrationUTCTicks", Order = 2)]
        public long UpdatedLastMigrationUTCTicks
        {
            get { return _UpdatedLastMigrationUTCTicks; }
            set { _UpdatedLastMigrationUTCTicks = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
