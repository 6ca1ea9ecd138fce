/*
 * Carries two unread counters, one for reports and one for system reports, as a protobuf-net and
 * XML contract that UserFullState embeds under tag 0x2a (42).
 */
using ProtoBuf;
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable, XmlType(TypeName="ReportStats"), ProtoContract(Name="ReportStats")]
    public class ReportStats : IExtensible
    {
        private uint _UnreadReports;
        private uint _UnreadSystemReports;
        private IExtension extensionObject;

        /// <summary>
        /// Both counters are required, so they are written even when zero. As unsigned varints they
        /// take one byte up to 127 and two bytes up to 16383; for example, 300 encodes as 0xAC
        /// 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="UnreadReports"), XmlElement(Order=1, ElementName="UnreadReports")]
        public uint UnreadReports
        {
            get
            {
                return this._UnreadReports;
            }
            set
            {
                this._UnreadReports = value;
            }
        }

        [ProtoMember(2, IsRequired=true, DataFormat=DataFormat.TwosComplement, Name="UnreadSystemReports"), XmlElement(Order=2, ElementName="UnreadSystemReports")]
        public uint UnreadSystemReports
        {
            get
            {
                return this._UnreadSystemReports;
            }
            set
            {
                this._UnreadSystemReports = value;
            }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
