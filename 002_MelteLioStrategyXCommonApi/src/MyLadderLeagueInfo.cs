/*
 * Pairs a league-level ladder description with a participation flag and a point total. All three
 * fields are required and always written. IsParticipating and MyPoints are stored independently,
 * so a false flag does not clear or constrain the point total.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"MyLadderLeagueInfo")]
    [XmlType(TypeName = "MyLadderLeagueInfo")]
    public class MyLadderLeagueInfo : global::ProtoBuf.IExtensible
    {
        private LadderLeagueInfo _LadderInfo;
        /// <summary>
        /// A required nested message that starts as null on a new instance until assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LadderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "LadderInfo", Order = 1)]
        public LadderLeagueInfo LadderInfo
        {
            get { return _LadderInfo; }
            set { _LadderInfo = value; }
        }
        private bool _IsParticipating;
        /// <summary>
        /// A bool under DataFormat.Default is written as a one-byte varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"IsParticipating", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "IsParticipating", Order = 2)]
        public bool IsParticipating
        {
            get { return _IsParticipating; }
            set { _IsParticipating = value; }
        }
        private ulong _MyPoints;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"MyPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "MyPoints", Order = 3)]
        public ulong MyPoints
        {
            get { return _MyPoints; }
            set { _MyPoints = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
