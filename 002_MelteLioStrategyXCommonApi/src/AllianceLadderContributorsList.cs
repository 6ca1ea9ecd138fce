/*
 * Wraps a repeated list of contributor entries so it can travel as one protobuf-net message or one
 * XML element sequence. The list starts empty rather than null. protobuf-net adds decoded items to
 * whatever list is already present, so reading into a reused instance appends to its old contents.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"AllianceLadderContributorsList")]
    [XmlType(TypeName = "AllianceLadderContributorsList")]
    public class AllianceLadderContributorsList : global::ProtoBuf.IExtensible
    {
        private List<AllianceLadderContributorInfo> _List = new List<AllianceLadderContributorInfo>();
        /// <summary>
        /// An empty list writes no bytes at all for tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "List", Order = 1)]
        public List<AllianceLadderContributorInfo> List
        {
            get { return _List; }
            set { _List = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
