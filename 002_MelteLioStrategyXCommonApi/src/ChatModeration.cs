/*
 * Holds plain data contracts that protobuf-net and XmlSerializer read and write; none of them
 * holds any logic beyond storing fields. ChatMessageInfo groups a message entry and a
 * moderator-chat object with optional sender, blame kind, comment and location fields.
 * ChatStatusChangedInfo pairs a status with an optional UserWithName, and UsersWithNames carries a
 * list of those pairs plus an optional BoolAck result. Each class keeps any protobuf fields it
 * does not declare in its own extension object, so a read-then-write cycle passes them on
 * unchanged.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {

/// <summary>
/// Tags 1 and 2 are required, so protobuf-net writes them on every serialize and rejects a payload
/// that lacks either one. Tags 3 to 7 are optional and are left off the wire whenever they equal
/// their DefaultValue.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatMessageInfo")]
[global::System.Xml.Serialization.XmlType(TypeName = "ChatMessageInfo")]
public class ChatMessageInfo : global::ProtoBuf.IExtensible {
  public ChatMessageInfo() {}
  
  private ChatMessageEntry _Message;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Message", Order = 1)]
  public ChatMessageEntry Message {
    get { return _Message; }
    set { _Message = value; }
  }
  
  private ModeratorChat _Info;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Info", Order = 2)]
  public ModeratorChat Info {
    get { return _Info; }
    set { _Info = value; }
  }
  
  private long _FromUser = 0;
  /// <summary>
  /// TwosComplement writes the id as a plain varint: a small positive id such as 300 takes two
  /// bytes, while any negative id takes ten.
  /// </summary>
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"FromUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue((long)0)]
  [global::System.Xml.Serialization.XmlElement("FromUser", Order = 3)]
  public long FromUser {
    get { return _FromUser; }
    set { _FromUser = value; }
  }
  
  /// <summary>
  /// The initializer and the DefaultValue attribute name the same member, so an untouched instance
  /// writes nothing for tag 4. The constructor runs before decoding, so an omitted ForModerator
  /// still reads back as ForModerator.
  /// </summary>
  private ChatBlameKind _BlameKind = ChatBlameKind.ForModerator;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"BlameKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(ChatBlameKind.ForModerator)]
  [global::System.Xml.Serialization.XmlElement("BlameKind", Order = 4)]
  public ChatBlameKind BlameKind {
    get { return _BlameKind; }
    set { _BlameKind = value; }
  }
  
  /// <summary>
  /// Starts as the empty string so that an unset comment matches DefaultValue("") and is skipped;
  /// assigning null also writes nothing for tag 5.
  /// </summary>
  private string _Comment = "";
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Comment", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  [global::System.Xml.Serialization.XmlElement("Comment", Order = 5)]
  public string Comment {
    get { return _Comment; }
    set { _Comment = value; }
  }
  
  /// <summary>
  /// Zero is both the initializer and the default, so kingdom 0 is never sent and reads back as 0
  /// when tag 6 is absent.
  /// </summary>
  private int _KingdomId = 0;
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"KingdomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  [global::System.Xml.Serialization.XmlElement("KingdomId", Order = 6)]
  public int KingdomId {
    get { return _KingdomId; }
    set { _KingdomId = value; }
  }
  
  private string _AllianceId = "";
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"AllianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  [global::System.Xml.Serialization.XmlElement("AllianceId", Order = 7)]
  public string AllianceId {
    get { return _AllianceId; }
    set { _AllianceId = value; }
  }
  /// <summary>
  /// Created lazily by GetExtensionObject only when createIfMissing is true, so instances that
  /// never meet an undeclared tag never allocate it.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Only Status is required; User defaults to null, so a change with no user attached sends tag 1
/// alone.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatStatusChangedInfo")]
[global::System.Xml.Serialization.XmlType(TypeName = "ChatStatusChangedInfo")]
public class ChatStatusChangedInfo : global::ProtoBuf.IExtensible {
  public ChatStatusChangedInfo() {}
  
  private ChatStatus _Status;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Status", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Status", Order = 1)]
  public ChatStatus Status {
    get { return _Status; }
    set { _Status = value; }
  }
  
  private UserWithName _User = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"User", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  [global::System.Xml.Serialization.XmlElement("User", Order = 2)]
  public UserWithName User {
    get { return _User; }
    set { _User = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Both tags are required; _Name has no initializer and stays null until it is assigned or decoded.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserWithName")]
[global::System.Xml.Serialization.XmlType(TypeName = "UserWithName")]
public class UserWithName : global::ProtoBuf.IExtensible {
  public UserWithName() {}
  
  private long _UserId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("UserId", Order = 1)]
  public long UserId {
    get { return _UserId; }
    set { _UserId = value; }
  }
  
  private string _Name;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Name", Order = 2)]
  public string Name {
    get { return _Name; }
    set { _Name = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsersWithNames")]
[global::System.Xml.Serialization.XmlType(TypeName = "UsersWithNames")]
public class UsersWithNames : global::ProtoBuf.IExtensible {
  public UsersWithNames() {}
  
  /// <summary>
  /// The list is created with the instance, so callers can Add without a null check. protobuf-net
  /// adds decoded entries to this existing list, and an empty list writes no tag-1 bytes.
  /// </summary>
  private global::System.Collections.Generic.List<UserWithName> _NamedUsers = new global::System.Collections.Generic.List<UserWithName>();
  [global::ProtoBuf.ProtoMember(1, Name=@"NamedUsers", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("NamedUsers", Order = 1)]
  public System.Collections.Generic.List<UserWithName> NamedUsers {
    get { return _NamedUsers; }
    set { _NamedUsers = value; }
  }
  
  /// <summary>
  /// Null by default, so a reply that carries no acknowledgement omits tag 2 entirely.
  /// </summary>
  private BoolAck _Result = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(null)]
  [global::System.Xml.Serialization.XmlElement("Result", Order = 2)]
  public BoolAck Result {
    get { return _Result; }
    set { _Result = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
