/*
 * Defines the calendar payloads. CalendarState groups CalendarItemData into archived, active and
 * upcoming lists, and CalendarState2 repeats those under the same tags 1 to 3 and adds FutureItems
 * as tag 4. Because the tags match, bytes written from CalendarState2 can be read as
 * CalendarState: the FutureItems field then goes into the extension object and is written back on
 * re-serialization. CalendarState bytes read as CalendarState2 leave FutureItems empty.
 * CalendarActionData records one action with its firing time in ticks and an activation flag.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"CalendarState")]
    [System.Xml.Serialization.XmlType(TypeName = "CalendarState")]
    public class CalendarState : IExtensible
    {
        /// <summary>
        /// The three lists are independent; nothing here stops one item appearing in several of
        /// them or moves items between them.
        /// </summary>
        private List<CalendarItemData> _ArchivedItems = new List<CalendarItemData>();
        [ProtoMember(1, Name = @"ArchivedItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ArchivedItems", Order = 1)]
        public List<CalendarItemData> ArchivedItems
        {
            get { return _ArchivedItems; }
            set { _ArchivedItems = value; }
        }

        private List<CalendarItemData> _ActiveItems = new List<CalendarItemData>();
        [ProtoMember(2, Name = @"ActiveItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ActiveItems", Order = 2)]
        public List<CalendarItemData> ActiveItems
        {
            get { return _ActiveItems; }
            set { _ActiveItems = value; }
        }

        private List<CalendarItemData> _UpcomingItems = new List<CalendarItemData>();
        [ProtoMember(3, Name = @"UpcomingItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("UpcomingItems", Order = 3)]
        public List<CalendarItemData> UpcomingItems
        {
            get { return _UpcomingItems; }
            set { _UpcomingItems = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"CalendarState2")]
    [System.Xml.Serialization.XmlType(TypeName = "CalendarState2")]
    public class CalendarState2 : IExtensible
    {
        private List<CalendarItemData> _ArchivedItems = new List<CalendarItemData>();
        [ProtoMember(1, Name = @"ArchivedItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ArchivedItems", Order = 1)]
        public List<CalendarItemData> ArchivedItems
        {
            get { return _ArchivedItems; }
            set { _ArchivedItems = value; }
        }

        private List<CalendarItemData> _ActiveItems = new List<CalendarItemData>();
        [ProtoMember(2, Name = @"ActiveItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ActiveItems", Order = 2)]
        public List<CalendarItemData> ActiveItems
        {
            get { return _ActiveItems; }
            set { _ActiveItems = value; }
        }

        private List<CalendarItemData> _UpcomingItems = new List<CalendarItemData>();
        [ProtoMember(3, Name = @"UpcomingItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("UpcomingItems", Order = 3)]
        public List<CalendarItemData> UpcomingItems
        {
            get { return _UpcomingItems; }
            set { _UpcomingItems = value; }
        }

        /// <summary>
        /// Tag 4 exists only in CalendarState2; input without it leaves this list empty, because
        /// the field initializer runs before reading.
        /// </summary>
        private List<CalendarItemData> _FutureItems = new List<CalendarItemData>();
        [ProtoMember(4, Name = @"FutureItems", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("FutureItems", Order = 4)]
        public List<CalendarItemData> FutureItems
        {
            get { return _FutureItems; }
            set { _FutureItems = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declaration order differs from tag order. Protobuf-net writes by tag and XmlSerializer by
    /// Order, so both emit FiresAtUTCTicks, then WasActivated, then ActionId.
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"CalendarActionData")]
    [System.Xml.Serialization.XmlType(TypeName = "CalendarActionData")]
    public class CalendarActionData : IExtensible
    {
        /// <summary>
        /// TwosComplement on an int sign-extends negatives to 64 bits, so a negative ActionId takes
        /// 10 bytes on the wire and a non-negative one at most 5.
        /// </summary>
        private int _ActionId;
        [ProtoMember(3, IsRequired = true, Name = @"ActionId", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("ActionId", Order = 3)]
        public int ActionId
        {
            get { return _ActionId; }
            set { _ActionId = value; }
        }

        /// <summary>
        /// Written as a plain varint with 7 payload bits per byte. A tick count near 6e17 needs 60
        /// bits and so takes 9 bytes; a negative value would take 10.
        /// </summary>
        private long _FiresAtUTCTicks;
        [ProtoMember(1, IsRequired = true, Name = @"FiresAtUTCTicks", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("FiresAtUTCTicks", Order = 1)]
        public long FiresAtUTCTicks
        {
            get { return _FiresAtUTCTicks; }
            set { _FiresAtUTCTicks = value; }
        }

        private bool _WasActivated;
        /// <summary>
        /// Being required, false is still written as one tag byte plus one value byte rather than
        /// omitted.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"WasActivated", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("WasActivated", Order = 2)]
        public bool WasActivated
        {
            get { return _WasActivated; }
            set { _WasActivated = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
