/*
 * Defines the news messages. NewsEntry holds one item: id, timestamp in ticks, title, full
 * description, image URI and a read flag. NewsList carries several entries, and NewsIdList carries
 * bare ids. NewsIdList.Ids and NewsEntry.NewsId are both long, so ids taken from entries can fill
 * a NewsIdList directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
    [Serializable]
    [ProtoContract(Name = @"NewsIdList")]
    [System.Xml.Serialization.XmlType(TypeName = "NewsIdList")]
    public class NewsIdList : IExtensible
    {
        /// <summary>
        /// Not packed: each id is written with its own tag byte. For example, ids 1, 2 and 3 take 6
        /// bytes, a 0x08 tag plus one value byte for each.
        /// </summary>
        private List<long> _Ids = new List<long>();
        [ProtoMember(1, Name = @"Ids", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("Ids", Order = 1)]
        public List<long> Ids
        {
            get { return _Ids; }
            set { _Ids = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"NewsEntry")]
    [System.Xml.Serialization.XmlType(TypeName = "NewsEntry")]
    public class NewsEntry : IExtensible
    {
        private long _NewsId;
        [ProtoMember(1, IsRequired = true, Name = @"NewsId", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("NewsId", Order = 1)]
        public long NewsId
        {
            get { return _NewsId; }
            set { _NewsId = value; }
        }

        /// <summary>
        /// A plain varint of the tick count; a value near 6e17 takes 9 bytes.
        /// </summary>
        private long _TimeUtcTicks;
        [ProtoMember(2, IsRequired = true, Name = @"TimeUtcTicks", DataFormat = DataFormat.TwosComplement)]
        [System.Xml.Serialization.XmlElement("TimeUtcTicks", Order = 2)]
        public long TimeUtcTicks
        {
            get { return _TimeUtcTicks; }
            set { _TimeUtcTicks = value; }
        }

        /// <summary>
        /// The three strings are required, so an empty string is still written, as its tag and a
        /// zero length byte.
        /// </summary>
        private string _Title;
        [ProtoMember(3, IsRequired = true, Name = @"Title", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Title", Order = 3)]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// Tag 4 is skipped. An incoming field 4 maps to no member and lands in the extension
        /// object, so it survives a read and write round trip.
        /// </summary>
        private string _FullDescription;
        [ProtoMember(5, IsRequired = true, Name = @"FullDescription", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("FullDescription", Order = 5)]
        public string FullDescription
        {
            get { return _FullDescription; }
            set { _FullDescription = value; }
        }

        private string _ImageUri;
        [ProtoMember(6, IsRequired = true, Name = @"ImageUri", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("ImageUri", Order = 6)]
        public string ImageUri
        {
            get { return _ImageUri; }
            set { _ImageUri = value; }
        }

        /// <summary>
        /// Optional with DefaultValue(false): an unread entry omits field 7 entirely, and a message
        /// without it reads as unread. Only true costs bytes on the wire, two of them.
        /// </summary>
        private bool _IsRead = false;
        [ProtoMember(7, IsRequired = false, Name = @"IsRead", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        [System.Xml.Serialization.XmlElement("IsRead", Order = 7)]
        public bool IsRead
        {
            get { return _IsRead; }
            set { _IsRead = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable]
    [ProtoContract(Name = @"NewsList")]
    [System.Xml.Serialization.XmlType(TypeName = "NewsList")]
    public class NewsList : IExtensible
    {
        /// <summary>
        /// Entries keep their list order on the wire. Merging data into an existing NewsList
        /// appends entries rather than replacing them.
        /// </summary>
        private List<NewsEntry> _Messages = new List<NewsEntry>();

        [ProtoMember(1, Name = @"Messages", DataFormat = DataFormat.Default)]
        [System.Xml.Serialization.XmlElement("Messages", Order = 1)]
        public List<NewsEntry> Messages
        {
            get { return _Messages; }
            set { _Messages = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
