/*
 * Chat moderation messages for protobuf-net and XmlSerializer: user roles, blame records, ban
 * records and a user's chat status. Each class is a property bag whose attributes fix the protobuf
 * tag and the XML element order. ChatBlame nests a list of Blame, CheatBanInfo nests a BanInfo,
 * and BanInfo nests a ModeratorChat, so a serializer walks these graphs from the outer message
 * inward. Every class implements IExtensible, which keeps fields it does not recognize so they
 * survive a read followed by a rewrite.
 */
namespace MelteLio.StrategyX.Common.Api
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using ProtoBuf;

  /// <summary>
  /// Pairs a user id with a ChatRoleKind. Both members are required, so protobuf-net writes them
  /// even when they hold zero.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"UserChatRole")]
  [ProtoContract(Name=@"UserChatRole")]
  public class UserChatRole : IExtensible
  {
    private long _UserId;
    
    [XmlElement(@"UserId", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = DataFormat.TwosComplement)]
    public long UserId
    {
      get { return this._UserId; }
      set { this._UserId = value; }
    }
    private ChatRoleKind _ChatRole;
    
    [XmlElement(@"ChatRole", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"ChatRole", DataFormat = DataFormat.TwosComplement)]
    public ChatRoleKind ChatRole
    {
      get { return this._ChatRole; }
      set { this._ChatRole = value; }
    }

    /// <summary>
    /// Holds unknown fields read off the wire. It stays null until protobuf-net calls
    /// GetExtensionObject with createIfMissing true, and Extensible then creates it on demand; the
    /// other classes use the same pattern.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a list of Blame entries with three optional members. Each optional member defaults to
  /// null, and protobuf-net leaves a null member out of the output.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"ChatBlame")]
  [ProtoContract(Name=@"ChatBlame")]
  public class ChatBlame : IExtensible
  {
    /// <summary>
    /// Starts as an empty list so deserialization can append each repeated tag 1 entry. An empty
    /// list writes nothing, and a reader still ends up with an empty list, not null, because the
    /// initializer runs when the object is constructed.
    /// </summary>
    private List<Blame> _Blames = new List<Blame>();
    
    [XmlElement(@"Blames", Order = 1)]
    [ProtoMember(1, Name=@"Blames", DataFormat = DataFormat.Default)]
    public List<Blame> Blames
    {
      get { return this._Blames; }
      set { this._Blames = value; }
    }
    private UserInfoCropped _UserInfo = null;
    
    [XmlElement(@"UserInfo", Order = 2)]
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"UserInfo", DataFormat = DataFormat.Default)]
    public UserInfoCropped UserInfo
    {
      get { return this._UserInfo; }
      set { this._UserInfo = value; }
    }
    /// <summary>
    /// Carried as an opaque length-prefixed bytes field; nothing in this class reads its contents.
    /// </summary>
    private byte[] _InfoPayload = null;
    
    [XmlElement(@"InfoPayload", Order = 3)]
    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"InfoPayload", DataFormat = DataFormat.Default)]
    public byte[] InfoPayload
    {
      get { return this._InfoPayload; }
      set { this._InfoPayload = value; }
    }
    /// <summary>
    /// Optional BoolAck; a null value means tag 4 is absent from the message.
    /// </summary>
    private BoolAck _Result = null;
    
    [XmlElement(@"Result", Order = 4)]
    [DefaultValue(null)]
    [ProtoMember(4, IsRequired = false, Name=@"Result", DataFormat = DataFormat.Default)]
    public BoolAck Result
    {
      get { return this._Result; }
      set { this._Result = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds one blame record. Tags 1 to 5 and tag 10 are required and always written. KingdomId,
  /// AllianceId and MessageText are written only when they differ from their DefaultValue of 0 or
  /// the empty string.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"Blame")]
  [ProtoContract(Name=@"Blame")]
  public class Blame : IExtensible
  {
    private ChatKind _ChatKind;
    
    [XmlElement(@"ChatKind", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"ChatKind", DataFormat = DataFormat.TwosComplement)]
    public ChatKind ChatKind
    {
      get { return this._ChatKind; }
      set { this._ChatKind = value; }
    }
    private ChatBlameKind _BlameKind;
    
    [XmlElement(@"BlameKind", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"BlameKind", DataFormat = DataFormat.TwosComplement)]
    public ChatBlameKind BlameKind
    {
      get { return this._BlameKind; }
      set { this._BlameKind = value; }
    }
    /// <summary>
    /// Encoded as a plain varint, so a negative value costs ten bytes on the wire.
    /// </summary>
    private long _MessageTime;
    
    [XmlElement(@"MessageTime", Order = 3)]
    [ProtoMember(3, IsRequired = true, Name=@"MessageTime", DataFormat = DataFormat.TwosComplement)]
    public long MessageTime
    {
      get { return this._MessageTime; }
      set { this._MessageTime = value; }
    }
    private long _UserId;
    
    [XmlElement(@"UserId", Order = 4)]
    [ProtoMember(4, IsRequired = true, Name=@"UserId", DataFormat = DataFormat.TwosComplement)]
    public long UserId
    {
      get { return this._UserId; }
      set { this._UserId = value; }
    }
    private long _FromUserId;
    
    [XmlElement(@"FromUserId", Order = 5)]
    [ProtoMember(5, IsRequired = true, Name=@"FromUserId", DataFormat = DataFormat.TwosComplement)]
    public long FromUserId
    {
      get { return this._FromUserId; }
      set { this._FromUserId = value; }
    }
    private int _KingdomId = 0;
    
    [XmlElement(@"KingdomId", Order = 7)]
    [DefaultValue(0)]
    [ProtoMember(7, IsRequired = false, Name=@"KingdomId", DataFormat = DataFormat.TwosComplement)]
    public int KingdomId
    {
      get { return this._KingdomId; }
      set { this._KingdomId = value; }
    }
    /// <summary>
    /// Initialized to the empty string to match DefaultValue. A fresh instance therefore serializes
    /// without tag 8, and a reader that finds no tag 8 leaves the value empty rather than null.
    /// </summary>
    private string _AllianceId = "";
    
    [XmlElement(@"AllianceId", Order = 8)]
    [DefaultValue("")]
    [ProtoMember(8, IsRequired = false, Name=@"AllianceId", DataFormat = DataFormat.Default)]
    public string AllianceId
    {
      get { return this._AllianceId; }
      set { this._AllianceId = value; }
    }
    private string _MessageText = "";
    
    [XmlElement(@"MessageText", Order = 9)]
    [DefaultValue("")]
    [ProtoMember(9, IsRequired = false, Name=@"MessageText", DataFormat = DataFormat.Default)]
    public string MessageText
    {
      get { return this._MessageText; }
      set { this._MessageText = value; }
    }
    /// <summary>
    /// Required and written every time. Nothing in this class ties it to the length of Comment or
    /// of any other list.
    /// </summary>
    private int _BlamesCount;
    
    [XmlElement(@"BlamesCount", Order = 10)]
    [ProtoMember(10, IsRequired = true, Name=@"BlamesCount", DataFormat = DataFormat.TwosComplement)]
    public int BlamesCount
    {
      get { return this._BlamesCount; }
      set { this._BlamesCount = value; }
    }
    /// <summary>
    /// Repeated string on tag 11. Each entry becomes its own element in XML and its own field
    /// occurrence in protobuf.
    /// </summary>
    private List<string> _Comment = new List<string>();
    
    [XmlElement(@"Comment", Order = 11)]
    [ProtoMember(11, Name=@"Comment", DataFormat = DataFormat.Default)]
    public List<string> Comment
    {
      get { return this._Comment; }
      set { this._Comment = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Tag numbers and XML Order decide the layout, not declaration order. BlamesMessageTime uses tag
  /// 4, so it is written after ChatInfo, which uses tag 3, even though it is declared earlier.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"BanInfo")]
  [ProtoContract(Name=@"BanInfo")]
  public class BanInfo : IExtensible
  {
    private UserId _UserId;
    
    [XmlElement(@"UserId", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = DataFormat.Default)]
    public UserId UserId
    {
      get { return this._UserId; }
      set { this._UserId = value; }
    }
    /// <summary>
    /// Not packed, because the attribute sets no IsPacked. Each value is written as a separate tag
    /// 4 varint.
    /// </summary>
    private List<long> _BlamesMessageTime = new List<long>();
    
    [XmlElement(@"BlamesMessageTime", Order = 4)]
    [ProtoMember(4, Name=@"BlamesMessageTime", DataFormat = DataFormat.TwosComplement)]
    public List<long> BlamesMessageTime
    {
      get { return this._BlamesMessageTime; }
      set { this._BlamesMessageTime = value; }
    }
    /// <summary>
    /// Holds a raw long, not a System.TimeSpan; this class does not fix its unit.
    /// </summary>
    private long _TimeSpan;
    
    [XmlElement(@"TimeSpan", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"TimeSpan", DataFormat = DataFormat.TwosComplement)]
    public long TimeSpan
    {
      get { return this._TimeSpan; }
      set { this._TimeSpan = value; }
    }
    /// <summary>
    /// Required ModeratorChat, so its own optional Culture travels nested inside tag 3.
    /// </summary>
    private ModeratorChat _ChatInfo;
    
    [XmlElement(@"ChatInfo", Order = 3)]
    [ProtoMember(3, IsRequired = true, Name=@"ChatInfo", DataFormat = DataFormat.Default)]
    public ModeratorChat ChatInfo
    {
      get { return this._ChatInfo; }
      set { this._ChatInfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable]
  [XmlType(TypeName = @"CheatBanInfo")]
  [ProtoContract(Name=@"CheatBanInfo")]
  public class CheatBanInfo : IExtensible
  {
    /// <summary>
    /// Pairs a new ChatRoleKind with the BanInfo behind it; both members are required.
    /// </summary>
    private ChatRoleKind _NewRole;
    
    [XmlElement(@"NewRole", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"NewRole", DataFormat = DataFormat.TwosComplement)]
    public ChatRoleKind NewRole
    {
      get { return this._NewRole; }
      set { this._NewRole = value; }
    }
    private BanInfo _Info;
    
    [XmlElement(@"Info", Order = 2)]
    [ProtoMember(2, IsRequired = true, Name=@"Info", DataFormat = DataFormat.Default)]
    public BanInfo Info
    {
      get { return this._Info; }
      set { this._Info = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies a chat by its kind plus an optional Culture. Culture defaults to null and is not
  /// written when null, so a reader gets null back.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"ModeratorChat")]
  [ProtoContract(Name=@"ModeratorChat")]
  public class ModeratorChat : IExtensible
  {
    private ChatKind _Chat;
    
    [XmlElement(@"Chat", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"Chat", DataFormat = DataFormat.TwosComplement)]
    public ChatKind Chat
    {
      get { return this._Chat; }
      set { this._Chat = value; }
    }
    private Culture _Culture = null;
    
    [XmlElement(@"Culture", Order = 2)]
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"Culture", DataFormat = DataFormat.Default)]
    public Culture Culture
    {
      get { return this._Culture; }
      set { this._Culture = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs a role with an UnbanTime. UnbanTime defaults to 0 and is left out of the protobuf output
  /// when it is 0.
  /// </summary>
  [System.Serializable]
  [XmlType(TypeName = @"ChatStatus")]
  [ProtoContract(Name=@"ChatStatus")]
  public class ChatStatus : IExtensible
  {
    private ChatRoleKind _Role;
    
    [XmlElement(@"Role", Order = 1)]
    [ProtoMember(1, IsRequired = true, Name=@"Role", DataFormat = DataFormat.TwosComplement)]
    public ChatRoleKind Role
    {
      get { return this._Role; }
      set { this._Role = value; }
    }
    /// <summary>
    /// The (long) cast in the DefaultValue attribute makes the attribute hold a long, matching the
    /// property's type, instead of an int 0.
    /// </summary>
    private long _UnbanTime = 0;
    
    [XmlElement(@"UnbanTime", Order = 2)]
    [DefaultValue((long)0)]
    [ProtoMember(2, IsRequired = false, Name=@"UnbanTime", DataFormat = DataFormat.TwosComplement)]
    public long UnbanTime
    {
      get { return this._UnbanTime; }
      set { this._UnbanTime = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
