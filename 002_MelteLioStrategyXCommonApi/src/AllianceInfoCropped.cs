/*
 * Carries a short, serializable view of an alliance for protobuf-net and XML: its id, name, tag,
 * banner, language and kingdom. It also plugs into ladder participant data through
 * FillParticipantInfo. Identity rests on the alliance id alone. Equality and hashing ignore every
 * other field, so two snapshots of one alliance with different names or tags compare equal and
 * hash alike.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"AllianceInfoCropped")]
    [XmlType(TypeName = "AllianceInfoCropped")]
    public class AllianceInfoCropped : ILadderParticipantInfo, global::ProtoBuf.IExtensible {
        private AllianceId _AllianceId;

        /// <summary>
        /// Tag 4 and XML order 4 are wire positions, not declaration order; the name field is tag
        /// 1. Changing any tag number breaks data already written with the old numbers.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceId", Order = 4)]
        public AllianceId AllianceId {
            get { return _AllianceId; }
            set { _AllianceId = value; }
        }

        private string _AllianceName;

        [ProtoMember(1, IsRequired = true, Name = @"AllianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceName", Order = 1)]
        public string AllianceName {
            get { return _AllianceName; }
            set { _AllianceName = value; }
        }

        private string _AllianceTag;

        [ProtoMember(2, IsRequired = true, Name = @"AllianceTag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceTag", Order = 2)]
        public string AllianceTag {
            get { return _AllianceTag; }
            set { _AllianceTag = value; }
        }

        private AllianceBanner _AllianceBanner;

        [ProtoMember(3, IsRequired = true, Name = @"AllianceBanner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceBanner", Order = 3)]
        public AllianceBanner AllianceBanner {
            get { return _AllianceBanner; }
            set { _AllianceBanner = value; }
        }

        private LanguageKind _Language;

        [ProtoMember(5, IsRequired = true, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("Language", Order = 5)]
        public LanguageKind Language {
            get { return _Language; }
            set { _Language = value; }
        }

        private int _ActualKingdom;

        /// <summary>
        /// Tag 11 leaves 6 to 10 unused in this contract; a new field must not reuse a number
        /// already taken here.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name = @"ActualKingdom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("ActualKingdom", Order = 11)]
        public int ActualKingdom {
            get { return _ActualKingdom; }
            set { _ActualKingdom = value; }
        }

        /// <summary>
        /// Compares only the alliance ids through object.Equals, which also treats two null ids as
        /// equal.
        /// </summary>
        protected bool Equals(AllianceInfoCropped other) {
            return Equals(_AllianceId, other._AllianceId);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means a subclass instance never equals a base instance, even
            // with the same id.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AllianceInfoCropped) obj);
        }

        public override int GetHashCode() {
            return _AllianceId != null ? _AllianceId.GetHashCode() : 0;
        }

        /// <summary>
        /// Stores a reference to this object rather than a copy, so later edits to it show through
        /// the participant info.
        /// </summary>
        public void FillParticipantInfo(ref LadderParticipantInfo participantInfo) {
            participantInfo.AllianceShortInfo = this;
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
