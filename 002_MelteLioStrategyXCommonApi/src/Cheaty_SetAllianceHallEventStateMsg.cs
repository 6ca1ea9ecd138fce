/*
 * Carries a single alliance hall state value, as one required protobuf field and one XML element.
 * The enum is written as its underlying integer in a varint, so its numeric values must stay
 * stable for senders and receivers to agree.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"Cheaty_SetAllianceHallEventStateMsg")]
    [XmlType(TypeName = "Cheaty_SetAllianceHallEventStateMsg")]
    public class Cheaty_SetAllianceHallEventStateMsg : global::ProtoBuf.IExtensible
    {
        private AllianceHallState _State;
        /// <summary>
        /// Marked required, so even the enum's zero value is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "State", Order = 1)]
        public AllianceHallState State
        {
            get { return _State; }
            set { _State = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
