/*
 * Private mail messages for protobuf-net and XmlSerializer. PrivateMailHeader holds another user,
 * that user's info, one last PrivateMailEntry and an unread count. PrivateMailList holds the same
 * user with a full list of entries. PrivateMailbox and PrivateMailboxWithHeaders wrap lists of
 * these two shapes with a single unread count. PrivateMailNotification stands alone as one message
 * with sender, recipient, text and time.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using ProtoBuf;

  /// <summary>
  /// All four members are required, so UnreadMessages is written even when it is 0.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"PrivateMailHeader")]
  [ProtoContract(Name=@"PrivateMailHeader")]
  public class PrivateMailHeader : IExtensible
  {
    private UserId _SecondUserId;
    
    [XmlElement(@"SecondUserId", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"SecondUserId", DataFormat = DataFormat.Default)]
    public UserId SecondUserId
    {
      get { return this._SecondUserId; }
      set { this._SecondUserId = value; }
    }
    private UserInfoCropped _SecondUserInfo;
    
    [XmlElement(@"SecondUserInfo", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"SecondUserInfo", DataFormat = DataFormat.Default)]
    public UserInfoCropped SecondUserInfo
    {
      get { return this._SecondUserInfo; }
      set { this._SecondUserInfo = value; }
    }
    /// <summary>
    /// Holds a single PrivateMailEntry, unlike PrivateMailList.Messages, which holds many.
    /// </summary>
    private PrivateMailEntry _LastMessage;
    
    [XmlElement(@"LastMessage", Order = 3)]
    [ProtoMember(3, IsRequired = true, Name=@"LastMessage", DataFormat = DataFormat.Default)]
    public PrivateMailEntry LastMessage
    {
      get { return this._LastMessage; }
      set { this._LastMessage = value; }
    }
    /// <summary>
    /// An int here, while PrivateMailList and both mailbox classes use uint for their unread
    /// counts, so moving a value between them needs a cast.
    /// </summary>
    private int _UnreadMessages;
    
    [XmlElement(@"UnreadMessages", Order = 4)]
    [ProtoMember(4, IsRequired = true, Name=@"UnreadMessages", DataFormat = DataFormat.TwosComplement)]
    public int UnreadMessages
    {
      get { return this._UnreadMessages; }
      set { this._UnreadMessages = value; }
    }

    /// <summary>
    /// Stores unrecognized fields for round-tripping, the same way as in every other class in this
    /// namespace.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Messages uses tag 10 and the unread count uses tag 11, after the three required user members
  /// on tags 1 to 3.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"PrivateMailList")]
  [ProtoContract(Name=@"PrivateMailList")]
  public class PrivateMailList : IExtensible
  {
    private UserId _SecondUserId;
    
    [XmlElement(@"SecondUserId", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"SecondUserId", DataFormat = DataFormat.Default)]
    public UserId SecondUserId
    {
      get { return this._SecondUserId; }
      set { this._SecondUserId = value; }
    }
    private string _SecondUserName;
    
    [XmlElement(@"SecondUserName", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"SecondUserName", DataFormat = DataFormat.Default)]
    public string SecondUserName
    {
      get { return this._SecondUserName; }
      set { this._SecondUserName = value; }
    }
    private UserAvatarInfo _UserAvatarInfo;
    
    [XmlElement(@"UserAvatarInfo", Order = 3)]
    [ProtoMember(3, IsRequired = true, Name=@"UserAvatarInfo", DataFormat = DataFormat.Default)]
    public UserAvatarInfo UserAvatarInfo
    {
      get { return this._UserAvatarInfo; }
      set { this._UserAvatarInfo = value; }
    }
    /// <summary>
    /// Empty list by default. protobuf-net appends each tag 10 entry in wire order, so entries keep
    /// the order the sender wrote them in.
    /// </summary>
    private List<PrivateMailEntry> _Messages = new List<PrivateMailEntry>();
    
    [XmlElement(@"Messages", Order = 10)]
    [ProtoMember(10, Name=@"Messages", DataFormat = DataFormat.Default)]
    public List<PrivateMailEntry> Messages
    {
      get { return this._Messages; }
      set { this._Messages = value; }
    }
    /// <summary>
    /// A uint with TwosComplement is written as an unsigned varint; for example, 5 takes one byte
    /// and 300 takes two.
    /// </summary>
    private uint _UnreadMessages;
    
    [XmlElement(@"UnreadMessages", Order = 11)]
    [ProtoMember(11, IsRequired = true, Name=@"UnreadMessages", DataFormat = DataFormat.TwosComplement)]
    public uint UnreadMessages
    {
      get { return this._UnreadMessages; }
      set { this._UnreadMessages = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds an inbox of full PrivateMailList items plus one mailbox-wide unread count. Nothing here
  /// sums the per-list counts into that total.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"PrivateMailbox")]
  [ProtoContract(Name=@"PrivateMailbox")]
  public class PrivateMailbox : IExtensible
  {
    private List<PrivateMailList> _Inbox = new List<PrivateMailList>();
    
    [XmlElement(@"Inbox", Order = 1)]
    [ProtoMember(1, Name=@"Inbox", DataFormat = DataFormat.Default)]
    public List<PrivateMailList> Inbox
    {
      get { return this._Inbox; }
      set { this._Inbox = value; }
    }
    private uint _UnreadMessages;
    
    [XmlElement(@"UnreadMessages", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"UnreadMessages", DataFormat = DataFormat.TwosComplement)]
    public uint UnreadMessages
    {
      get { return this._UnreadMessages; }
      set { this._UnreadMessages = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uses the same tags as PrivateMailbox, except that tag 1 holds PrivateMailHeader messages
  /// instead of PrivateMailList ones.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"PrivateMailboxWithHeaders")]
  [ProtoContract(Name=@"PrivateMailboxWithHeaders")]
  public class PrivateMailboxWithHeaders : IExtensible
  {
    private List<PrivateMailHeader> _Inbox = new List<PrivateMailHeader>();
    
    [XmlElement(@"Inbox", Order = 1)]
    [ProtoMember(1, Name=@"Inbox", DataFormat = DataFormat.Default)]
    public List<PrivateMailHeader> Inbox
    {
      get { return this._Inbox; }
      set { this._Inbox = value; }
    }
    private uint _UnreadMessages;
    
    [XmlElement(@"UnreadMessages", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"UnreadMessages", DataFormat = DataFormat.TwosComplement)]
    public uint UnreadMessages
    {
      get { return this._UnreadMessages; }
      set { this._UnreadMessages = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every member is required. FromUserName (tag 5) is declared before ToUserId (tag 4) but is
  /// written after it, because tag and Order decide placement.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"PrivateMailNotification")]
  [ProtoContract(Name=@"PrivateMailNotification")]
  public class PrivateMailNotification : IExtensible
  {
    /// <summary>
    /// A long written as a varint; no conversion to or from DateTime happens in this class.
    /// </summary>
    private long _TimeUtcTicks;
    
    [XmlElement(@"TimeUtcTicks", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"TimeUtcTicks", DataFormat = DataFormat.TwosComplement)]
    public long TimeUtcTicks
    {
      get { return this._TimeUtcTicks; }
      set { this._TimeUtcTicks = value; }
    }
    private string _Text;
    
    [XmlElement(@"Text", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"Text", DataFormat = DataFormat.Default)]
    public string Text
    {
      get { return this._Text; }
      set { this._Text = value; }
    }
    private UserId _FromUserId;
    
    [XmlElement(@"FromUserId", Order = 3)]
    [ProtoMember(3, IsRequired = true, Name=@"FromUserId", DataFormat = DataFormat.Default)]
    public UserId FromUserId
    {
      get { return this._FromUserId; }
      set { this._FromUserId = value; }
    }
    private string _FromUserName;
    
    [XmlElement(@"FromUserName", Order = 5)]
    [ProtoMember(5, IsRequired = true, Name=@"FromUserName", DataFormat = DataFormat.Default)]
    public string FromUserName
    {
      get { return this._FromUserName; }
      set { this._FromUserName = value; }
    }
    private UserId _ToUserId;
    
    [XmlElement(@"ToUserId", Order = 4)]
    [ProtoMember(4, IsRequired = true, Name=@"ToUserId", DataFormat = DataFormat.Default)]
    public UserId ToUserId
    {
      get { return this._ToUserId; }
      set { this._ToUserId = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
