/*
 * Message telling a member their new rank and roles in an alliance, serialized with protobuf-net
 * and XML. Roles travel as plain ints in a repeated field. The role constructor converts enum
 * roles to those ints. The parameterless constructor is there for serializers and keeps the empty
 * list from the field initializer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Linq;
using System.Xml.Serialization;
// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace MelteLio.StrategyX.Common.Api {
    [Serializable]
    [ProtoContract(Name = @"AllianceMemberStatusNotification")]
    [XmlType(TypeName = "AllianceMemberStatusNotification")]
    public class AllianceMemberStatusNotification : global::ProtoBuf.IExtensible {
        private AllianceMemberRank _NewRank;

        [ProtoMember(1, IsRequired = true, Name = @"NewRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("NewRank", Order = 1)]
        public AllianceMemberRank NewRank {
            get { return _NewRank; }
            set { _NewRank = value; }
        }

        private AllianceId _AllianceId;

        [ProtoMember(2, IsRequired = true, Name = @"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement("AllianceId", Order = 2)]
        public AllianceId AllianceId {
            get { return _AllianceId; }
            set { _AllianceId = value; }
        }

        /// <summary>
        /// Unlike the other two fields, this one is not required, so an empty list is valid. Each
        /// entry is an AllianceMemberRole value cast to int.
        /// </summary>
        private List<int> _AllianceMemberRoles = new List<int>();

        [ProtoMember(3, Name = @"AllianceMemberRoles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("AllianceMemberRoles", Order = 3)]
        public List<int> AllianceMemberRoles {
            get { return _AllianceMemberRoles; }
            set { _AllianceMemberRoles = value; }
        }

        public AllianceMemberStatusNotification(AllianceId allianceId, AllianceMemberRank rank,
            params AllianceMemberRole[] roles) {
            _AllianceId = allianceId;
            _NewRank = rank;
            // With no roles passed, params supplies an empty array and the list ends up empty.
            // ToList always builds a new list rather than keeping the caller's array.
            _AllianceMemberRoles = roles.Select(x => (int) x).ToList();
        }

        public AllianceMemberStatusNotification() {
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
