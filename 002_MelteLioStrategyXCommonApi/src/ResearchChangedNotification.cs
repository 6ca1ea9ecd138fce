/*
 * Notification message that pairs a research's full info with an action value, both required,
 * under tags 1 and 2.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"ResearchChangedNotification")]
    [XmlType(TypeName = "ResearchChangedNotification")]
    public class ResearchChangedNotification : IExtensible
    {
        public ResearchChangedNotification() {}
        
        /// <summary>
        /// A nested message, written with its own research, state and optional timer fields inside
        /// tag 1.
        /// </summary>
        private ResearchInfo _ResearchInfo;
        [ProtoMember(1, IsRequired = true, Name = @"ResearchInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("ResearchInfo", Order = 1)]
        public ResearchInfo ResearchInfo
        {
            get { return _ResearchInfo; }
            set { _ResearchInfo = value; }
        }
        /// <summary>
        /// Written as a varint of the enum's underlying value. Because the field is required, it is
        /// present even at the zero value.
        /// </summary>
        private ResearchAction _ResearchAction;
        [ProtoMember(2, IsRequired = true, Name = @"ResearchAction", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("ResearchAction", Order = 2)]
        public ResearchAction ResearchAction
        {
            get { return _ResearchAction; }
            set { _ResearchAction = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
