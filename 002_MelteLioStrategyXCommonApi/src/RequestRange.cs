/*
 * Holds two required integers, Start and Limit, and an optional Kingdom as one protobuf-net
 * message that XmlSerializer also handles. Kingdom falls back to 0 when it is not sent.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
using System.ComponentModel;
namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RequestRange")]
    [global::System.Xml.Serialization.XmlType(TypeName = @"RequestRange")]
    public partial class RequestRange : global::ProtoBuf.IExtensible
    {
        public RequestRange() {}
        
        /// <summary>
        /// Start and Limit are required, so both are written even at 0. Negative values are
        /// accepted and take ten bytes each under TwosComplement.
        /// </summary>
        private int _Start;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Start", Order = 1)]
        public int Start
        {
            get { return _Start; }
            set { _Start = value; }
        }
        private int _Limit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Limit", Order = 2)]
        public int Limit
        {
            get { return _Limit; }
            set { _Limit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Kingdom is optional with DefaultValue(0). protobuf-net skips writing it at 0, and when
        /// tag 3 is absent on reading, the initializer's 0 stays. Kingdom = 5 is written as key 24,
        /// from (3 &lt;&lt; 3) | 0, then value 5. XmlSerializer also leaves out the element when
        /// the value is 0.
        /// </summary>
        private int _Kingdom = 0;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Kingdom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
        [global::System.Xml.Serialization.XmlElement(@"Kingdom", Order = 3)]        
        public int Kingdom
        {
            get { return _Kingdom; }
            set { _Kingdom = value; }
        }

        
    }

}
