/*
 * Defines the protobuf-net and XML contracts for chat and private mail. They cover what a client
 * sends (posting chat text, reading kingdom chat, sending a mail, paging a mailbox) and the
 * entries and lists sent back. Each class is a plain property bag. protobuf-net reads and writes
 * it by the numeric tags on its ProtoMember attributes, and XmlSerializer uses the XmlElement
 * Order values, which match those tags. The classes never call each other and are linked only by
 * type: ChatMessageList holds ChatMessageEntry items and PrivateMailList2 holds PrivateMailEntry
 * items. Each class keeps protobuf fields it does not declare in its extension object.
 */
namespace MelteLio.StrategyX.Common.Api
{
    /// <summary>
    /// Both fields are IsRequired, so protobuf-net writes Text and Language even when they are
    /// empty strings. The tag numbers 1 and 2, not the property names, are the wire identity of
    /// these fields, so renumbering them breaks compatibility with peers built against the current
    /// numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChatMessageRequest")]
    public class ChatMessageRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor, and protobuf-net can use
        /// it to create the object before filling fields from the stream. The same holds for the
        /// matching constructor in every class below.
        /// </summary>
        public ChatMessageRequest() {}
        
        private string _Text;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="Text", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Text", Order=1)]
        public string Text
        {
            get {return _Text;}
            set {_Text = value;}
        }
        private string _Language;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Language", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Language", Order=2)]
        public string Language
        {
            get {return _Language;}
            set {_Language = value;}
        }
        /// <summary>
        /// Holds any protobuf fields whose tags this class does not declare, so a message that is
        /// read and then written again keeps them. It stays null until
        /// Extensible.GetExtensionObject is called with createIfMissing true, which creates and
        /// stores it through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    /// <summary>
    /// The request carries only a language and an optional position marker. Unlike
    /// ChatMessageRequest it has no text, so it asks for chat rather than posting it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KingdomChatRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName="KingdomChatRequest")]
    public class KingdomChatRequest : global::ProtoBuf.IExtensible
    {
        public KingdomChatRequest() {}
        
        private string _Language;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="Language", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Language", Order=1)]
        public string Language
        {
            get {return _Language;}
            set {_Language = value;}
        }
        /// <summary>
        /// Optional with a default of 0. protobuf-net leaves tag 2 out when the value is 0, and a
        /// message without tag 2 leaves the 0 from this initializer, so a receiver cannot tell "not
        /// sent" from 0. TwosComplement writes a plain varint: small positive values are short, but
        /// any negative value takes ten bytes.
        /// </summary>
        private long _BeforeTicks = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="BeforeTicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"BeforeTicks", Order=2)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long BeforeTicks
        {
            get {return _BeforeTicks;}
            set {_BeforeTicks = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
    
    /// <summary>
    /// Represents one chat line as sent out. Tags 1 to 5 are required and always written, while
    /// tags 6 and 7 are optional and fall back to their field initializers when they are missing
    /// from the stream.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageEntry")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChatMessageEntry")]
    public class ChatMessageEntry : global::ProtoBuf.IExtensible
    {
        public ChatMessageEntry() {}
        
        /// <summary>
        /// Written as a plain varint of the long value, so the usual large positive timestamps take
        /// several bytes and a negative value takes ten.
        /// </summary>
        private long _TimeUtcTicks;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="TimeUtcTicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"TimeUtcTicks", Order=1)]
        public long TimeUtcTicks
        {
            get {return _TimeUtcTicks;}
            set {_TimeUtcTicks = value;}
        }
        private string _Text;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Text", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Text", Order=2)]
        public string Text
        {
            get {return _Text;}
            set {_Text = value;}
        }
        private UserId _UserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="UserId", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"UserId", Order=3)]
        public UserId UserId
        {
            get {return _UserId;}
            set {_UserId = value;}
        }
        private string _UserName;
        [global::ProtoBuf.ProtoMember(4, IsRequired=true, Name="UserName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"UserName", Order=4)]
        public string UserName
        {
            get {return _UserName;}
            set {_UserName = value;}
        }
        /// <summary>
        /// The uint is written as an unsigned varint; for example a level of 5 takes one byte and
        /// 300 takes two (AC 02). Zero is still written because the field is required.
        /// </summary>
        private uint _VipLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired=true, Name="VipLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"VipLevel", Order=5)]
        public uint VipLevel
        {
            get {return _VipLevel;}
            set {_VipLevel = value;}
        }
        /// <summary>
        /// The initializer and DefaultValue are both Chief. An entry whose rank is Chief is
        /// therefore sent without tag 6, and a reader that finds no tag 6 keeps Chief from the
        /// initializer. An entry whose rank was never set reads as Chief. The enum goes on the wire
        /// as its numeric value.
        /// </summary>
        private AllianceMemberRank _MemberRank = AllianceMemberRank.Chief;
        [global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="MemberRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"MemberRank", Order=6)]
        [global::System.ComponentModel.DefaultValue(AllianceMemberRank.Chief)]
        public AllianceMemberRank MemberRank
        {
            get {return _MemberRank;}
            set {_MemberRank = value;}
        }
        /// <summary>
        /// Follows the same default pattern as MemberRank: an empty string is left off the wire and
        /// restored by this initializer. After reading a message that lacks tag 7, the property is
        /// "" rather than null.
        /// </summary>
        private string _Language = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="Language", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Language", Order=7)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Language
        {
            get {return _Language;}
            set {_Language = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    /// <summary>
    /// Wraps one required long so a bare timestamp can travel as a message of its own. A value of 0
    /// is still written because the field is required.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeUtcTicks")]
    [global::System.Xml.Serialization.XmlType(TypeName="TimeUtcTicks")]
    public class TimeUtcTicks : global::ProtoBuf.IExtensible
    {
        public TimeUtcTicks() {}
        
        private long _UtcTicks;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="UtcTicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"UtcTicks", Order=1)]
        public long UtcTicks
        {
            get {return _UtcTicks;}
            set {_UtcTicks = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageList")]
    [global::System.Xml.Serialization.XmlType(TypeName="ChatMessageList")]
    public class ChatMessageList : global::ProtoBuf.IExtensible
    {
        public ChatMessageList() {}
        
        /// <summary>
        /// A repeated field with no IsRequired: an empty list writes nothing. When reading,
        /// protobuf-net appends each tag-1 entry to the list created here. The setter swaps in
        /// whatever list it is given, including null. With XmlElement on a list, XmlSerializer
        /// writes each entry as its own Messages element with no wrapping element.
        /// </summary>
        private global::System.Collections.Generic.List<ChatMessageEntry> _Messages = new global::System.Collections.Generic.List<ChatMessageEntry>();
        [global::ProtoBuf.ProtoMember(1, Name="Messages", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Messages", Order=1)]
        public global::System.Collections.Generic.List<ChatMessageEntry> Messages
        {
            get {return _Messages;}
            set {_Messages = value;}
        }
        /// <summary>
        /// Optional with default Empty. A list whose ErrorMessageId is Empty is sent without tag 2,
        /// and a reader that finds no tag 2 keeps Empty from this initializer.
        /// </summary>
        private ErrorMessageId _ErrorMessageId = global::MelteLio.StrategyX.Common.Api.ErrorMessageId.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="ErrorMessageId", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"ErrorMessageId", Order=2)]
        [global::System.ComponentModel.DefaultValue(global::MelteLio.StrategyX.Common.Api.ErrorMessageId.Empty)]
        public ErrorMessageId ErrorMessageId
        {
            get {return _ErrorMessageId;}
            set {_ErrorMessageId = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
    
    /// <summary>
    /// Carries the mail text and the recipient. Both are required, and nothing here checks that
    /// Text is non-empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivateMailRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName="PrivateMailRequest")]
    public class PrivateMailRequest : global::ProtoBuf.IExtensible
    {
        public PrivateMailRequest() {}
        
        private string _Text;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="Text", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Text", Order=1)]
        public string Text
        {
            get {return _Text;}
            set {_Text = value;}
        }
        private UserId _ToUserId;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="ToUserId", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"ToUserId", Order=2)]
        public UserId ToUserId
        {
            get {return _ToUserId;}
            set {_ToUserId = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    /// <summary>
    /// Unlike ChatMessageEntry, a mail entry carries only the sender's id, with no name, VIP level,
    /// rank or language. The receiver gets those from elsewhere or not at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivateMailEntry")]
    [global::System.Xml.Serialization.XmlType(TypeName="PrivateMailEntry")]
    public class PrivateMailEntry : global::ProtoBuf.IExtensible
    {
        public PrivateMailEntry() {}
        
        private long _TimeUtcTicks;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="TimeUtcTicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"TimeUtcTicks", Order=1)]
        public long TimeUtcTicks
        {
            get {return _TimeUtcTicks;}
            set {_TimeUtcTicks = value;}
        }
        private string _Text;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Text", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Text", Order=2)]
        public string Text
        {
            get {return _Text;}
            set {_Text = value;}
        }
        private UserId _SenderUserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="SenderUserId", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"SenderUserId", Order=3)]
        public UserId SenderUserId
        {
            get {return _SenderUserId;}
            set {_SenderUserId = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
    
    /// <summary>
    /// Id, Offset and Count are all required. Nothing here checks the sign or range of Offset and
    /// Count, so a negative value is accepted and travels as a ten-byte varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailboxRequest")]
    [global::System.Xml.Serialization.XmlType(TypeName="MailboxRequest")]
    public class MailboxRequest : global::ProtoBuf.IExtensible
    {
        public MailboxRequest() {}
        
        private UserId _Id;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="Id", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Id", Order=1)]
        public UserId Id
        {
            get {return _Id;}
            set {_Id = value;}
        }
        private int _Offset;
        [global::ProtoBuf.ProtoMember(2, IsRequired=true, Name="Offset", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Offset", Order=2)]
        public int Offset
        {
            get {return _Offset;}
            set {_Offset = value;}
        }
        private int _Count;
        [global::ProtoBuf.ProtoMember(3, IsRequired=true, Name="Count", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.Xml.Serialization.XmlElement(@"Count", Order=3)]
        public int Count
        {
            get {return _Count;}
            set {_Count = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }

    /// <summary>
    /// The tags are 10, 1 and 13, not consecutive. The numbers, not the declaration order, set the
    /// protobuf field identity. The matching XmlElement Order values also set the XML element
    /// order, so SecondUserId comes before Messages in XML although Messages is declared first.
    /// Tags 2 to 9, 11 and 12 are unused in this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PrivateMailList2")]
    [global::System.Xml.Serialization.XmlType(TypeName="PrivateMailList2")]
    public class PrivateMailList2 : global::ProtoBuf.IExtensible
    {
        public PrivateMailList2() {}
        
        /// <summary>
        /// Behaves like ChatMessageList.Messages: empty writes nothing, reading appends to this
        /// list, and the setter accepts any list.
        /// </summary>
        private global::System.Collections.Generic.List<PrivateMailEntry> _Messages = new global::System.Collections.Generic.List<PrivateMailEntry>();
        [global::ProtoBuf.ProtoMember(10, Name="Messages", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"Messages", Order=10)]
        public global::System.Collections.Generic.List<PrivateMailEntry> Messages
        {
            get {return _Messages;}
            set {_Messages = value;}
        }
        private UserId _SecondUserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired=true, Name="SecondUserId", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"SecondUserId", Order=1)]
        public UserId SecondUserId
        {
            get {return _SecondUserId;}
            set {_SecondUserId = value;}
        }
        /// <summary>
        /// Required, so the bool is written even when false, as a one-byte varint of 0 or 1.
        /// </summary>
        private bool _HasMoreMessages;
        [global::ProtoBuf.ProtoMember(13, IsRequired=true, Name="HasMoreMessages", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.Xml.Serialization.XmlElement(@"HasMoreMessages", Order=13)]
        public bool HasMoreMessages
        {
            get {return _HasMoreMessages;}
            set {_HasMoreMessages = value;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}
    }
}
