/*
 * Identifies a message on an alliance's wall by pairing the alliance id with a numeric id. Value
 * equality covers both parts, so messages can be looked up by key.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"AllianceWallMessageId")]
    [XmlType(TypeName = "AllianceWallMessageId")]
    public class AllianceWallMessageId : global::ProtoBuf.IExtensible {
        private AllianceId _AllianceId;

        [ProtoMember(1, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceId", Order = 1)]
        public AllianceId AllianceId {
            get { return _AllianceId; }
            set { _AllianceId = value; }
        }

        private long _Id;

        [ProtoMember(2, IsRequired = true, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Id", Order = 2)]
        public long Id {
            get { return _Id; }
            set { _Id = value; }
        }

        protected bool Equals(AllianceWallMessageId other) {
            // Both parts must match, so the same numeric id under two alliances gives two
            // different keys.
            return Equals(_AllianceId, other._AllianceId) && _Id == other._Id;
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AllianceWallMessageId) obj);
        }

        public override int GetHashCode() {
            unchecked {
                // The hash is the alliance hash times 397, XOR the id's hash, and unchecked lets
                // the product wrap. With a null alliance id only the id's hash remains; for id 5
                // that is 5.
                return ((_AllianceId != null ? _AllianceId.GetHashCode() : 0)*397) ^ _Id.GetHashCode();
            }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
