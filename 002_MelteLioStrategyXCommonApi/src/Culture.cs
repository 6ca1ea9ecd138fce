/*
 * Holds a culture as its two-letter and three-letter codes, both optional strings that default to
 * empty.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using ProtoBuf;
namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"Culture")]
    [XmlType(TypeName = "Culture")]
    public class Culture : IExtensible
    {
        public Culture() {}
        
        /// <summary>
        /// The initializer and DefaultValue("") agree, so protobuf-net omits an empty code when
        /// writing and an absent tag 1 reads back as "" rather than null. For example,
        /// TwoLetterCode "" produces no bytes for tag 1, and the same rule applies to tag 2.
        /// </summary>
        private string _TwoLetterCode = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"TwoLetterCode", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("TwoLetterCode", Order = 1)]
        public string TwoLetterCode
        {
            get { return _TwoLetterCode; }
            set { _TwoLetterCode = value; }
        }
        private string _ThreeLetterCode = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ThreeLetterCode", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        [XmlElement("ThreeLetterCode", Order = 2)]
        public string ThreeLetterCode
        {
            get { return _ThreeLetterCode; }
            set { _ThreeLetterCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
