/*
 * Carries a protobuf and XML message made of four repeated fields: alliance info entries, alliance
 * ids, monster kind strings and rows of cell objects. protobuf-net writes each list element as one
 * occurrence of that list's field number (1 to 4). XmlSerializer writes each element as a sibling
 * element named after the property, with no wrapper element, in Order 1 to 4. All four lists start
 * empty, so a newly constructed message can be filled and read without null checks unless a caller
 * assigns null through a setter.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "CompressedKingdomObjectsResponse" )]
    [XmlType( TypeName = "CompressedKingdomObjectsResponse" )]
    public class CompressedKingdomObjectsResponse : IExtensible
    {
        /// <summary>
        /// Holds protobuf-net's store of fields whose numbers this class does not declare, so they
        /// survive a read-then-write round trip. It stays null until GetExtensionObject is asked to
        /// create it.
        /// </summary>
        private IExtension extensionObject;

        private List<AllianceInfoCropped> _AllianceInfos = new List<AllianceInfoCropped>();
        [ProtoMember(1, Name = "AllianceInfos", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "AllianceInfos", Order = 1 )]
        public List<AllianceInfoCropped> AllianceInfos
        {
            get
            {
                return _AllianceInfos;
            }

            set
            {
                _AllianceInfos = value;
            }
        }


        private List<AllianceId> _AllianceIds = new List<AllianceId>();
        [ProtoMember(2, Name = "AllianceIds", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "AllianceIds", Order = 2 )]
        public List<AllianceId> AllianceIds
        {
            get
            {
                return _AllianceIds;
            }

            set
            {
                _AllianceIds = value;
            }
        }


        private List<String> _MonsterKinds = new List<String>();
        [ProtoMember(3, Name = "MonsterKinds", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "MonsterKinds", Order = 3 )]
        public List<String> MonsterKinds
        {
            get
            {
                return _MonsterKinds;
            }

            set
            {
                _MonsterKinds = value;
            }
        }


        private List<CompressedKingdomObjectsRow> _Rows = new List<CompressedKingdomObjectsRow>();
        [ProtoMember(4, Name = "Rows", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Rows", Order = 4 )]
        public List<CompressedKingdomObjectsRow> Rows
        {
            get
            {
                return _Rows;
            }

            set
            {
                _Rows = value;
            }
        }


        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
