/*
 * Holds one row of cell objects as a single repeated field, number 1.
 * CompressedKingdomObjectsResponse nests these rows in its Rows list, and an empty Cells list
 * writes no field occurrences.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using System.Xml.Serialization;

using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract( Name = "CompressedKingdomObjectsRow" )]
    [XmlType( TypeName = "CompressedKingdomObjectsRow" )]
    public class CompressedKingdomObjectsRow : IExtensible
    {
        private IExtension extensionObject;

        private List<CompressedKingdomCellObject> _Cells = new List<CompressedKingdomCellObject>();
        [ProtoMember(1, Name = "Cells", DataFormat = DataFormat.Default)]
        [XmlElement( ElementName = "Cells", Order = 1 )]
        public List<CompressedKingdomCellObject> Cells
        {
            get
            {
                return _Cells;
            }

            set
            {
                _Cells = value;
            }
        }


        /// <summary>
        /// Hands protobuf-net the per-instance store of unknown fields, creating it only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject( bool createIfMissing )
        {
            return Extensible.GetExtensionObject( ref extensionObject, createIfMissing );
        }
    }

}
