/*
 * Declares two wrapper contracts. One carries an already-serialized object as raw bytes together
 * with an int version. The other wraps a list of LadderSnapshotData under tag 1. The byte wrapper
 * lets a payload be stored or passed on without protobuf-net decoding it, so its meaning depends
 * on how the caller reads those bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Both fields are required, so a version of 0 and an empty byte array are still written out.
    /// </summary>
    [ProtoContract(Name = @"ProtoBasedSnapshotData")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "ProtoBasedSnapshotData")]
    public class ProtoBasedSnapshotData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Written as one length-delimited bytes field. protobuf-net copies the content verbatim
        /// and never parses it as a message.
        /// </summary>
        private byte[] _SerializedSnapshotObject;

        [ProtoMember(1, IsRequired = true, Name = @"SerializedSnapshotObject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("SerializedSnapshotObject", Order = 1)]
        public byte[] SerializedSnapshotObject
        {
            get
            {
                return _SerializedSnapshotObject;
            }

            set
            {
                _SerializedSnapshotObject = value;
            }
        }
        /// <summary>
        /// An int sent beside the byte payload. This class does not read it or compare it with
        /// anything.
        /// </summary>
        private int _ProtoObjectVersion;

        [ProtoMember(2, IsRequired = true, Name = @"ProtoObjectVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement("ProtoObjectVersion", Order = 2)]
        public int ProtoObjectVersion
        {
            get
            {
                return _ProtoObjectVersion;
            }

            set
            {
                _ProtoObjectVersion = value;
            }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Lets a collection of LadderSnapshotData be serialized as one top-level message.
    /// </summary>
    [ProtoContract(Name = @"LadderSnapshotDataList")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LadderSnapshotDataList")]
    public class LadderSnapshotDataList : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Created empty, and decoded items are appended to it. A message without tag 1 yields an
        /// empty list, not null.
        /// </summary>
        private List<MelteLio.StrategyX.Common.Api.LadderSnapshotData> _List = new List<MelteLio.StrategyX.Common.Api.LadderSnapshotData>();

        [ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
        public List<MelteLio.StrategyX.Common.Api.LadderSnapshotData> List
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
        /// Extension storage that keeps any extra tags across a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
