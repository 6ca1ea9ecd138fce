/*
 * Describes a survey: an id, English and Russian descriptions, a due time in UTC ticks, its
 * questions and a reward string. The id and the three strings are optional, with defaults of 0 and
 * the empty string. protobuf-net omits them when they hold those values, and a reader gets the
 * same defaults back. Only DueTimeUTCTicks is required. No member uses tag 5, so a field 5 in
 * incoming data goes to the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"Survey")]
    [XmlType(TypeName = "Survey")]
    public class Survey : global::ProtoBuf.IExtensible
    {
        private uint _Id = 0;
        /// <summary>
        /// TwosComplement on a uint gives a plain varint: id 0 is omitted and id 200 takes two
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        [XmlElement(ElementName = "Id", Order = 1)]
        public uint Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        private string _Description_en = "";
        /// <summary>
        /// Starts as "" rather than null, so a survey read without tag 2 still yields a non-null
        /// string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Description_en", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement(ElementName = "Description_en", Order = 2)]
        public string Description_en
        {
            get { return _Description_en; }
            set { _Description_en = value; }
        }
        private string _Description_ru = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Description_ru", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement(ElementName = "Description_ru", Order = 3)]
        public string Description_ru
        {
            get { return _Description_ru; }
            set { _Description_ru = value; }
        }
        private ulong _DueTimeUTCTicks;
        /// <summary>
        /// Unsigned, so negative tick values cannot be stored; it is required and written even when
        /// zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"DueTimeUTCTicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "DueTimeUTCTicks", Order = 4)]
        public ulong DueTimeUTCTicks
        {
            get { return _DueTimeUTCTicks; }
            set { _DueTimeUTCTicks = value; }
        }
        private List<SurveyQuestion> _Questions = new List<SurveyQuestion>();
        /// <summary>
        /// Each question is a length-prefixed nested message under tag 6, appended to the existing
        /// list on read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"Questions", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "Questions", Order = 6)]
        public List<SurveyQuestion> Questions
        {
            get { return _Questions; }
            set { _Questions = value; }
        }
        private string _Reward = "";
        /// <summary>
        /// Same default handling as the descriptions, so an empty reward is left out on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement(ElementName = "Reward", Order = 7)]
        public string Reward
        {
            get { return _Reward; }
            set { _Reward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
