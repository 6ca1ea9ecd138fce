/*
 * Lists the cropped info for each current ladder, sent as a repeated protobuf field and as
 * repeated XML elements. The list is non-null after construction unless a caller assigns null. An
 * empty list encodes to nothing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"CurrentLadders")]
    [XmlType(TypeName = "CurrentLadders")]
    public class CurrentLadders : global::ProtoBuf.IExtensible
    {
        private List<LadderInfoCropped> _LaddersInfoCropped = new List<LadderInfoCropped>();
        /// <summary>
        /// Each item is written as its own length-prefixed entry under tag 1, and protobuf-net
        /// appends decoded items to the existing list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"LaddersInfoCropped", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "LaddersInfoCropped", Order = 1)]
        public List<LadderInfoCropped> LaddersInfoCropped
        {
            get { return _LaddersInfoCropped; }
            set { _LaddersInfoCropped = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
