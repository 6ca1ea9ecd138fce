/*
 * Wraps a single required long count of seconds online as a protobuf-net and XML message.
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="UserOnlineTime"), XmlType(TypeName="UserOnlineTime")]
    public class UserOnlineTime : IExtensible
    {
        private long _SecondsOnline;
        private IExtension extensionObject;

        /// <summary>
        /// Required, so even 0 is written. As a raw varint, 3600 takes two bytes and any negative
        /// value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="SecondsOnline"), XmlElement(Order=1, ElementName="SecondsOnline")]
        public long SecondsOnline
        {
            get
            {
                return this._SecondsOnline;
            }
            set
            {
                this._SecondsOnline = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
