/*
 * Declares two list wrappers, one for RecordedBuildingAmount items and one for RecordedUnitAmount
 * items. Each has a single repeated field at tag 1. Wrapping a list in its own message lets a
 * whole collection be serialized as one top-level object, and it keeps the empty case separate
 * from a missing message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Holds building amounts. The contract and XML type names are fixed to the class name.
    /// </summary>
    [ProtoContract(Name = @"RecordedBuildingAmountList")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "RecordedBuildingAmountList")]
    public class RecordedBuildingAmountList : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Created empty. When input has no tag 1, decoding leaves it empty rather than null.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount> _List = new List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount>();

        [ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
        public List<MelteLio.StrategyX.Common.Api.RecordedBuildingAmount> List
        {
            get
            {
                return _List;
            }

            set
            {
                _List = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Same shape as RecordedBuildingAmountList, but with its own element type. Both use tag 1, so
    /// only the contract chosen at decode time decides how the items are read.
    /// </summary>
    [ProtoContract(Name = @"RecordedUnitAmountsList")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "RecordedUnitAmountsList")]
    public class RecordedUnitAmountsList : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Each RecordedUnitAmount is written as a length-prefixed sub-message, in list order.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount> _List = new List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount>();

        [ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
        public List<MelteLio.StrategyX.Common.Api.RecordedUnitAmount> List
        {
            get
            {
                return _List;
            }

            set
            {
                _List = value;
            }
        }
        /// <summary>
        /// Lazily created extension storage that preserves unknown tags across a round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
