/*
 * Records the resources a trade convoy delivered, along with the sender and receiver summaries.
 * Each side exists both as an older direct UserReportInfo (tags 2 and 3) and as a container (tags
 * 101 and 102), all optional. The obsolete UserInfo resolves only the sender, from whichever of
 * the two forms is present.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, ProtoContract(Name = @"TradeConvoyReport")]
    [XmlType(TypeName = "TradeConvoyReport")]
    public class TradeConvoyReport : IExtensible
    {
        /// <summary>
        /// ReceivedResources is the only required member here. Every other field may be missing
        /// from stored data and then reads as null.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ReceivedResources", DataFormat = DataFormat.Default)]
        [XmlElement("ReceivedResources", Order = 1)]
        public LootBag ReceivedResources { get; set; }
        private UserReportInfo _ObsoleteSenderInfo = null;
        [ProtoMember(2, IsRequired = false, Name = @"ObsoleteSenderInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserReportInfo))]
        [XmlElement("ObsoleteSenderInfo", Order = 2)]
        public UserReportInfo ObsoleteSenderInfo
        {
            get { return _ObsoleteSenderInfo; }
            set { _ObsoleteSenderInfo = value; }
        }
        /// <summary>
        /// The container form sits at tag 101, well apart from the older tags 2 and 3, so both
        /// forms can appear in the same message without clashing.
        /// </summary>
        private ReportInfoContainer _SenderInfo = null;
        [ProtoMember(101, IsRequired = false, Name = @"SenderInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportInfoContainer))]
        [XmlElement("SenderInfo", Order = 101)]
        public ReportInfoContainer SenderInfo
        {
            get { return _SenderInfo; }
            set { _SenderInfo = value; }
        }
        private UserReportInfo _ObsoleteReceiverInfo = null;
        [ProtoMember(3, IsRequired = false, Name = @"ObsoleteReceiverInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(UserReportInfo))]
        [XmlElement("ObsoleteReceiverInfo", Order = 3)]
        public UserReportInfo ObsoleteReceiverInfo
        {
            get { return _ObsoleteReceiverInfo; }
            set { _ObsoleteReceiverInfo = value; }
        }
        private ReportInfoContainer _ReceiverInfo = null;
        [ProtoMember(102, IsRequired = false, Name = @"ReceiverInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(default(ReportInfoContainer))]
        [XmlElement("ReceiverInfo", Order = 102)]
        public ReportInfoContainer ReceiverInfo
        {
            get { return _ReceiverInfo; }
            set { _ReceiverInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Marked Obsolete, so each use gives a compiler warning. Unlike SiegeBattleReport's
        /// getters it uses the ?. operator, so when both sender members are null it returns null
        /// instead of throwing. The receiver members are never read.
        /// </summary>
        [Obsolete]
        public UserReportInfo UserInfo
        {
            get
            {
                return ObsoleteSenderInfo ?? SenderInfo?.UserReportInfo;
            }
        }
    }
}
