/*
 * Carries a ranking view for one league: the league type, an optional MyLadderInfo summary, and
 * the participant rows. MyLadderInfo is null by default, so the message can carry rankings without
 * that summary. No member uses tag 3, so a field 3 arriving on the wire lands in the extension
 * object instead of a property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [global::System.Serializable, ProtoContract(Name = @"LadderRankingInfo")]
    [XmlType(TypeName = "LadderRankingInfo")]
    public class LadderRankingInfo : global::ProtoBuf.IExtensible
    {
        private int _LeagueType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LeagueType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [XmlElement(ElementName = "LeagueType", Order = 1)]
        public int LeagueType
        {
            get { return _LeagueType; }
            set { _LeagueType = value; }
        }
        private MyLadderInfo _MyLadderInfo = null;
        /// <summary>
        /// Skipped on write when null; a decoded message without tag 2 leaves it null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"MyLadderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        [XmlElement(ElementName = "MyLadderInfo", Order = 2)]
        public MyLadderInfo MyLadderInfo
        {
            get { return _MyLadderInfo; }
            set { _MyLadderInfo = value; }
        }
        private List<LadderParticipantInfo> _Participants = new List<LadderParticipantInfo>();
        /// <summary>
        /// Tag 4 follows tag 2 directly, and XML element order uses the same numbers, so
        /// Participants comes after MyLadderInfo in both forms.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"Participants", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [XmlElement(ElementName = "Participants", Order = 4)]
        public List<LadderParticipantInfo> Participants
        {
            get { return _Participants; }
            set { _Participants = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
