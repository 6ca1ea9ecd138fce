/*
 * Holds two required numbers under tags 1 and 2: an unsigned 64-bit AttackExpirationTime and a
 * 32-bit integer CurrentAmount.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SustainedAttackStreak")]
    [XmlType(TypeName="SustainedAttackStreak")]
    public class SustainedAttackStreak : global::ProtoBuf.IExtensible
    {
        private ulong _AttackExpirationTime;
        /// <summary>
        /// The ulong is written as a plain varint, so small values stay short. For example, 300
        /// encodes as the two bytes 0xAC 0x02, while the largest values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AttackExpirationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("AttackExpirationTime", Order=1)]
        public ulong AttackExpirationTime
        {
            get { return _AttackExpirationTime; }
            set { _AttackExpirationTime = value; }
        }
        private int _CurrentAmount;
        /// <summary>
        /// CurrentAmount uses the same plain varint form, so a negative amount would cost ten bytes
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurrentAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement("CurrentAmount", Order=2)]
        public int CurrentAmount
        {
            get { return _CurrentAmount; }
            set { _CurrentAmount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
