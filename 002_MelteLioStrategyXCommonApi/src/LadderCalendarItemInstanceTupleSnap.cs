/*
 * Pairs a ProtoGuid with a LadderCalendarItemInstanceSnap. Those pairs are the element type of
 * CalendarSnapshot3's Archived, Active and Upcoming lists. Both fields are required sub-messages.
 */
using System;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [ProtoContract(Name = @"LadderCalendarItemInstanceTupleSnap")]
    [global::System.Serializable, global::System.Xml.Serialization.XmlType(TypeName = "LadderCalendarItemInstanceTupleSnap")]
    public class LadderCalendarItemInstanceTupleSnap : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An outer Guid kept beside the instance. The instance has its own Guid at tag 1, and the
        /// two are not synchronized.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.ProtoGuid _Guid;

        [ProtoMember(1, IsRequired = true, Name = @"Guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("Guid", Order = 1)]
        public MelteLio.StrategyX.Common.Api.ProtoGuid Guid
        {
            get
            {
                return _Guid;
            }

            set
            {
                _Guid = value;
            }
        }
        /// <summary>
        /// The whole instance is nested as a length-prefixed sub-message at tag 2.
        /// </summary>
        private MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceSnap _LadderCalendarInstance;

        [ProtoMember(2, IsRequired = true, Name = @"LadderCalendarInstance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement("LadderCalendarInstance", Order = 2)]
        public MelteLio.StrategyX.Common.Api.LadderCalendarItemInstanceSnap LadderCalendarInstance
        {
            get
            {
                return _LadderCalendarInstance;
            }

            set
            {
                _LadderCalendarInstance = value;
            }
        }
        /// <summary>
        /// Lazily created store for unrecognized tags.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
