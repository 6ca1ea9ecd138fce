/*
 * Serializable pair of an alliance name and tag with value equality over both strings. It can
 * therefore serve as a dictionary key or be compared after a serialization round trip.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"AllianceName")]
    [XmlType(TypeName = "AllianceName")]
    public class AllianceName : global::ProtoBuf.IExtensible {
        private string _Name;

        [ProtoMember(1, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Name", Order = 1)]
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }

        private string _Tag;

        [ProtoMember(2, IsRequired = true, Name = @"Tag", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("Tag", Order = 2)]
        public string Tag {
            get { return _Tag; }
            set { _Tag = value; }
        }

        protected bool Equals(AllianceName other) {
            // string.Equals is ordinal and case-sensitive, and two nulls compare equal, so ("A",
            // null) equals ("A", null).
            return string.Equals(_Name, other._Name) && string.Equals(_Tag, other._Tag);
        }

        public override bool Equals(object obj) {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AllianceName) obj);
        }

        public override int GetHashCode() {
            unchecked {
                // Multiplying the name hash by 397 before the XOR keeps swapped name and tag
                // values apart. unchecked lets the product wrap instead of throwing in a checked
                // build. A null part contributes 0, so a null name leaves just the tag's hash.
                return ((_Name != null ? _Name.GetHashCode() : 0)*397) ^ (_Tag != null ? _Tag.GetHashCode() : 0);
            }
        }

        public AllianceName(string allianceName, string allianceTag) {
            _Name = allianceName;
            _Tag = allianceTag;
        }

        public AllianceName() {
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
