/*
 * Describes one research: the research with its level, its current state and an optional timer id.
 * The same type is nested in the changed notification and repeated in the per-user research list.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"ResearchInfo")]
    [XmlType(TypeName = "ResearchInfo")]
    public class ResearchInfo : IExtensible
    {
        public ResearchInfo() {}
        
        private ResearchWithLevel _Research;
        [ProtoMember(1, IsRequired = true, Name = @"Research", DataFormat = ProtoBuf.DataFormat.Default)]
        [XmlElement("Research", Order = 1)]
        public ResearchWithLevel Research
        {
            get { return _Research; }
            set { _Research = value; }
        }
        /// <summary>
        /// Required, so the state is written even at its enum's zero value.
        /// </summary>
        private ResearchState _State;
        [ProtoMember(2, IsRequired = true, Name = @"State", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("State", Order = 2)]
        public ResearchState State
        {
            get { return _State; }
            set { _State = value; }
        }
        /// <summary>
        /// Optional and null by default, so tag 3 is written only when a timer is set, and an
        /// absent tag reads back as null.
        /// </summary>
        private TimerId _TimerId = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"TimerId", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement("TimerId", Order = 3)]
        public TimerId TimerId
        {
            get { return _TimerId; }
            set { _TimerId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
