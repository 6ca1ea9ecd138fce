/*
 * Carries only the id of a ladder whose points changed, as one required nested message. A receiver
 * learns which ladder is affected but gets no new point values from this message. Unknown fields
 * still round-trip through the extension object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"MyLadderPointsChangedNotification")]
    [XmlType(TypeName = "MyLadderPointsChangedNotification")]
    public class MyLadderPointsChangedNotification : global::ProtoBuf.IExtensible
    {
        private LadderId _LadderId;
        /// <summary>
        /// Encoded as a length-prefixed nested message under tag 1.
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
