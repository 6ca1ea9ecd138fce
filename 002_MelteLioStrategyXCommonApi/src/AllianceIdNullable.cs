/*
 * Carries an alliance identifier together with a flag saying whether one is present, as a contract
 * that protobuf-net and XmlSerializer can both read and write in the same field order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"AllianceIdNullable")]
    [XmlType(TypeName = "AllianceIdNullable")]
    public class AllianceIdNullable : IExtensible
    {
        public AllianceIdNullable() {}
        
        private AllianceId _Id;
        [ProtoMember(1, IsRequired = true, Name = @"Id", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Id", Order = 1)]
        public AllianceId Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// HasValue has its own tag 2, and nothing in this class ties it to Id. Both fields are
        /// required, so a HasValue of false is still written.
        /// </summary>
        private bool _HasValue;
        [ProtoMember(2, IsRequired = true, Name = @"HasValue", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("HasValue", Order = 2)]
        public bool HasValue
        {
            get { return _HasValue; }
            set { _HasValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
