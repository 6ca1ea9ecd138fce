/*
 * Carries the id of one ladder whose state is to be advanced, as a required nested message under
 * tag 1. The class holds only the target id and says nothing of which state follows. Its id type
 * is LadderId, a different type from the LadderDescriptorId used by the register message.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"Cheaty_TransferLadderToNextStateMsg")]
    [XmlType(TypeName = "Cheaty_TransferLadderToNextStateMsg")]
    public class Cheaty_TransferLadderToNextStateMsg : global::ProtoBuf.IExtensible
    {
        private LadderId _LadderId;
        /// <summary>
        /// DataFormat.Default on a message type means the id is written as a length-prefixed nested
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LadderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "LadderId", Order = 1)]
        public LadderId LadderId
        {
            get { return _LadderId; }
            set { _LadderId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
