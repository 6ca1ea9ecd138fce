/*
 * Pairs a tutorial key with a long data value for protobuf and XML transport.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name="TutorialProgressPair"), XmlType(TypeName="TutorialProgressPair")]
    public class TutorialProgressPair : IExtensible
    {
        private long _Key;
        /// <summary>
        /// Initializer matches the DefaultValue below: protobuf-net omits a Data of 0 on write and
        /// leaves the field untouched on read, so it must already hold 0.
        /// </summary>
        private long _Data = 0L;
        private IExtension extensionObject;

        /// <summary>
        /// Convenience constructor; the parameterless one remains for the serializers.
        /// </summary>
        public TutorialProgressPair(long key, long data)
        {
            _Key = key;
            _Data = data;
        }

        public TutorialProgressPair()
        {
        }

        /// <summary>
        /// Key is required, so it is written even when 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "Key", DataFormat = DataFormat.TwosComplement)]
        [XmlElement("Key", Order = 1)]
        public long Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "Data", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlElement("Data", Order = 2)]
        public long Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
