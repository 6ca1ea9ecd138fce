/*
 * Holds protobuf-net and XmlSerializer data contracts for chat moderation views, with no behaviour
 * beyond storing fields. BlameListItem summarises one user with counters, a chat kind, a role, a
 * revert time and a list of BlamedMessage entries, each holding a time, text, a count and
 * free-text comments. UserChatRoleTimed and UserChatStatus both pair a role with a revert time,
 * but they differ in whether a zero revert time reaches the wire. ChatModerationStatistics carries
 * one count and an optional BoolAck, and NBoolean wraps a single bool. Every class keeps
 * undeclared protobuf fields in a lazily created extension object so that they survive a round
 * trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api {

/// <summary>
/// Only ChatRole is required. A RevertTime of 0 is not written and reads back as 0, so a receiver
/// cannot tell an explicit 0 from an absent value.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserChatRoleTimed")]
[global::System.Xml.Serialization.XmlType(TypeName = "UserChatRoleTimed")]
public class UserChatRoleTimed : global::ProtoBuf.IExtensible {
  public UserChatRoleTimed() {}
  
  private UserChatRole _ChatRole;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChatRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("ChatRole", Order = 1)]
  public UserChatRole ChatRole {
    get { return _ChatRole; }
    set { _ChatRole = value; }
  }
  
  /// <summary>
  /// TwosComplement writes the time as a raw varint; a value such as 1,000,000 takes three bytes,
  /// while a negative value would take ten.
  /// </summary>
  private long _RevertTime = 0;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RevertTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue((long)0)]
  [global::System.Xml.Serialization.XmlElement("RevertTime", Order = 2)]
  public long RevertTime {
    get { return _RevertTime; }
    set { _RevertTime = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Tags 1 to 6, 8 and 10 are required and are written every time. Messages is a repeated field that
/// may be empty, and RevertTime is dropped when it is 0.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlameListItem")]
[global::System.Xml.Serialization.XmlType(TypeName = "BlameListItem")]
public class BlameListItem : global::ProtoBuf.IExtensible {
  public BlameListItem() {}
  
  private long _UserId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("UserId", Order = 1)]
  public long UserId {
    get { return _UserId; }
    set { _UserId = value; }
  }
  
  private string _UserName;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("UserName", Order = 2)]
  public string UserName {
    get { return _UserName; }
    set { _UserName = value; }
  }
  
  /// <summary>
  /// The class does not compute this value from Messages.Count, nor BlamesCount or TotalBlames from
  /// the per-message counts; whoever fills the item sets each counter separately.
  /// </summary>
  private int _MessagesCount;
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MessagesCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("MessagesCount", Order = 3)]
  public int MessagesCount {
    get { return _MessagesCount; }
    set { _MessagesCount = value; }
  }
  
  private int _BlamesCount;
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"BlamesCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("BlamesCount", Order = 4)]
  public int BlamesCount {
    get { return _BlamesCount; }
    set { _BlamesCount = value; }
  }
  
  /// <summary>
  /// Unlike BlameKind in ChatMessageInfo, this member is required and has no initializer. It
  /// therefore starts at the enum's zero value and is written even when left untouched.
  /// </summary>
  private ChatBlameKind _BlameKind;
  [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"BlameKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("BlameKind", Order = 5)]
  public ChatBlameKind BlameKind {
    get { return _BlameKind; }
    set { _BlameKind = value; }
  }
  
  private ChatKind _ChatKind;
  [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ChatKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("ChatKind", Order = 6)]
  public ChatKind ChatKind {
    get { return _ChatKind; }
    set { _ChatKind = value; }
  }
  
  /// <summary>
  /// Created with the item so callers can add without a null check. protobuf-net appends decoded
  /// entries to this list, and an empty list produces no tag-7 bytes.
  /// </summary>
  private global::System.Collections.Generic.List<BlamedMessage> _Messages = new global::System.Collections.Generic.List<BlamedMessage>();
  [global::ProtoBuf.ProtoMember(7, Name=@"Messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Messages", Order = 7)]
  public System.Collections.Generic.List<BlamedMessage> Messages {
    get { return _Messages; }
    set { _Messages = value; }
  }
  
  private ChatRoleKind _Role;
  [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"Role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("Role", Order = 8)]
  public ChatRoleKind Role {
    get { return _Role; }
    set { _Role = value; }
  }
  
  /// <summary>
  /// Optional here but required in UserChatStatus, so a 0 vanishes from the wire in this message
  /// yet is sent explicitly there.
  /// </summary>
  private long _RevertTime = 0;
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"RevertTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue((long)0)]
  [global::System.Xml.Serialization.XmlElement("RevertTime", Order = 9)]
  public long RevertTime {
    get { return _RevertTime; }
    set { _RevertTime = value; }
  }
  
  /// <summary>
  /// Stored on its own next to BlamesCount; nothing in this class links the two values.
  /// </summary>
  private int _TotalBlames;
  [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"TotalBlames", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("TotalBlames", Order = 10)]
  public int TotalBlames {
    get { return _TotalBlames; }
    set { _TotalBlames = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// The three scalar tags are required, while Comments is repeated and may be empty. _Text has no
/// initializer and stays null until it is set.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlamedMessage")]
[global::System.Xml.Serialization.XmlType(TypeName = "BlamedMessage")]
public class BlamedMessage : global::ProtoBuf.IExtensible {
  public BlamedMessage() {}
  
  private long _MessageTime;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MessageTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("MessageTime", Order = 1)]
  public long MessageTime {
    get { return _MessageTime; }
    set { _MessageTime = value; }
  }
  
  private string _Text;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Text", Order = 2)]
  public string Text {
    get { return _Text; }
    set { _Text = value; }
  }
  
  private int _BlamesCount;
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"BlamesCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("BlamesCount", Order = 3)]
  public int BlamesCount {
    get { return _BlamesCount; }
    set { _BlamesCount = value; }
  }
  
  /// <summary>
  /// Each string becomes a separate tag-4 entry in list order, and decoding appends them to this
  /// pre-created list.
  /// </summary>
  private global::System.Collections.Generic.List<string> _Comments = new global::System.Collections.Generic.List<string>();
  [global::ProtoBuf.ProtoMember(4, Name=@"Comments", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Comments", Order = 4)]
  public System.Collections.Generic.List<string> Comments {
    get { return _Comments; }
    set { _Comments = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Both members are optional, so a count of 0 and a null Result are each omitted. A fresh instance
/// with no extension data therefore serializes to zero bytes.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChatModerationStatistics")]
[global::System.Xml.Serialization.XmlType(TypeName = "ChatModerationStatistics")]
public class ChatModerationStatistics : global::ProtoBuf.IExtensible {
  public ChatModerationStatistics() {}
  
  private int _UsersToResolveCount = 0;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UsersToResolveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  [global::System.Xml.Serialization.XmlElement("UsersToResolveCount", Order = 1)]
  public int UsersToResolveCount {
    get { return _UsersToResolveCount; }
    set { _UsersToResolveCount = value; }
  }
  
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

/// <summary>
/// All four tags are required, so RevertTime is written even when it is 0, unlike the fields of the
/// same name in UserChatRoleTimed and BlameListItem.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserChatStatus")]
[global::System.Xml.Serialization.XmlType(TypeName = "UserChatStatus")]
public class UserChatStatus : global::ProtoBuf.IExtensible {
  public UserChatStatus() {}
  
  private long _UserId;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("UserId", Order = 1)]
  public long UserId {
    get { return _UserId; }
    set { _UserId = value; }
  }
  
  private string _UserName;
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("UserName", Order = 2)]
  public string UserName {
    get { return _UserName; }
    set { _UserName = value; }
  }
  
  private ChatRoleKind _Role;
  [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("Role", Order = 3)]
  public ChatRoleKind Role {
    get { return _Role; }
    set { _Role = value; }
  }
  
  private long _RevertTime;
  [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RevertTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.Xml.Serialization.XmlElement("RevertTime", Order = 4)]
  public long RevertTime {
    get { return _RevertTime; }
    set { _RevertTime = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

/// <summary>
/// Because the field is required, false is still written as tag 1, which takes two bytes, 0x08 then
/// 0x00. As a reference type, a null NBoolean is also distinct from one holding false.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NBoolean")]
[global::System.Xml.Serialization.XmlType(TypeName = "NBoolean")]
public class NBoolean : global::ProtoBuf.IExtensible {
  public NBoolean() {}
  
  private bool _Value;
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.Xml.Serialization.XmlElement("Value", Order = 1)]
  public bool Value {
    get { return _Value; }
    set { _Value = value; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
