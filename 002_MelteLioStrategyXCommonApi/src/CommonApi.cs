/*
 * Declares protobuf-net message contracts that also carry XmlSerializer mappings, so each class
 * can be written as protobuf or as XML under the same field names. Every class is a plain set of
 * properties over private fields with no logic. The wire shape comes entirely from the attributes:
 * ProtoMember fixes the field tag and encoding, and XmlElement Order fixes the element position,
 * which here always equals the tag. Each class implements IExtensible by passing its lazily
 * created extension slot to Extensible.GetExtensionObject, so fields whose tags a class does not
 * declare are kept on read and written back on the next serialize.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;
using MelteLio.StrategyX.Common.Api.Log;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Five required fields with tags 2 through 6. No property uses tag 1, so a field numbered 1 sent
  /// by a peer binds to nothing and is kept in the extension object.
  /// </summary>
  [Serializable, ProtoContract(Name=@"OKWebGLAuthorizationRequest")]
  [System.Xml.Serialization.XmlType(TypeName="OKWebGLAuthorizationRequest")]
  public class OKWebGLAuthorizationRequest : global::ProtoBuf.IExtensible
  {
    private string _AuthKey;
    private string _UserId;
    private string _ApiId;
    private string _Language;
    private ClientVersionRequest _ClientVersion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AuthKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"AuthKey", Order=2)]
    public string AuthKey
    {
      get { return _AuthKey; }
      set { _AuthKey = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"UserId", Order=3)]
    public string UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ApiId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"ApiId", Order=4)]
    public string ApiId
    {
      get { return _ApiId; }
      set { _ApiId = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"Language", Order=5)]
    public string Language
    {
      get { return _Language; }
      set { _Language = value; }
    }
    /// <summary>
    /// A nested message, written as a length-delimited sub-message under tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"ClientVersion", Order=6)]
    public ClientVersionRequest ClientVersion
    {
      get { return _ClientVersion; }
      set { _ClientVersion = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net uses to stash and replay unknown
    /// fields. Extensible.GetExtensionObject creates the store in extensionObject on first need
    /// when createIfMissing is true, and otherwise returns whatever is already there.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// Stays null until protobuf-net first has an unrecognised field to keep.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// One linked account entry; instances are the elements of LinkedSocialAccounts.SocialAccsList.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SocialLinkInfo")]
  [System.Xml.Serialization.XmlType(TypeName="SocialLinkInfo")]
  public class SocialLinkInfo : global::ProtoBuf.IExtensible
  {
    private string _SocialAccountId;
    private long _LinkedAtUTC;
    private string _Email;
    private int _SocialLinkKindId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SocialAccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"SocialAccountId", Order=1)]
    public string SocialAccountId
    {
      get { return _SocialAccountId; }
      set { _SocialAccountId = value; }
    }
    /// <summary>
    /// Required, so a value of 0 is still written. TwosComplement is a plain varint, so a negative
    /// value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LinkedAtUTC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"LinkedAtUTC", Order=2)]
    public long LinkedAtUTC
    {
      get { return _LinkedAtUTC; }
      set { _LinkedAtUTC = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"Email", Order=3)]
    public string Email
    {
      get { return _Email; }
      set { _Email = value; }
    }

    /// <summary>
    /// An int code rather than an enum, written as a plain varint, so any value round-trips
    /// unchanged whether or not it means anything to the reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"SocialLinkKindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"SocialLinkKindId", Order=4)]
    public int SocialLinkKindId
    {
      get { return _SocialLinkKindId; }
      set { _SocialLinkKindId = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Holds the only repeated field in this file, a list of SocialLinkInfo messages.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LinkedSocialAccounts")]
  [System.Xml.Serialization.XmlType(TypeName="LinkedSocialAccounts")]
  public class LinkedSocialAccounts : global::ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Starts as an empty list so readers can iterate without a null check. protobuf-net adds
    /// decoded items to the list already present, so deserializing into an instance that already
    /// holds entries appends to them.
    /// </summary>
    private List<SocialLinkInfo> _SocialAccsList = new List<SocialLinkInfo>();

    /// <summary>
    /// Not marked required: each SocialLinkInfo is written as its own tag-1 entry, and an empty
    /// list writes nothing, so a reader keeps the empty list from the initializer. The setter
    /// accepts any list, including null, and replaces the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"SocialAccsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement("SocialAccsList", Order = 1)]
    public List<SocialLinkInfo> SocialAccsList
    {
        get { return _SocialAccsList; }
        set { _SocialAccsList = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A single required int under tag 1; 0 is still written because the field is required.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RemoveSocialAccountRequest")]
  [System.Xml.Serialization.XmlType(TypeName="RemoveSocialAccountRequest")]
  public class RemoveSocialAccountRequest : global::ProtoBuf.IExtensible
  {
    private int _SocialLinkKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SocialLinkKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"SocialLinkKind", Order=1)]
    public int SocialLinkKind
    {
      get { return _SocialLinkKind; }
      set { _SocialLinkKind = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// One required string under tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"WebGLAuthorizationResponse")]
  [System.Xml.Serialization.XmlType(TypeName="WebGLAuthorizationResponse")]
  public class WebGLAuthorizationResponse : global::ProtoBuf.IExtensible
  {
    private string _AccessToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AccessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"AccessToken", Order=1)]
    public string AccessToken
    {
      get { return _AccessToken; }
      set { _AccessToken = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Wraps one string under tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"TextCommand")]
  [System.Xml.Serialization.XmlType(TypeName="TextCommand")]
  public class TextCommand : global::ProtoBuf.IExtensible
  {
    private string _Text;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"Text", Order=1)]
    public string Text
    {
      get { return _Text; }
      set { _Text = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Has the same two-field layout as ItemAddedToAlianceShop: an unsigned quantity under tag 1 and
  /// an item id under tag 2. The bytes of the two are identical, but they are distinct contracts
  /// and distinct types.
  /// </summary>
  [Serializable, ProtoContract(Name=@"AllianceShopItemBought")]
  [System.Xml.Serialization.XmlType(TypeName="AllianceShopItemBought")]
  public class AllianceShopItemBought : global::ProtoBuf.IExtensible
  {
    private ulong _Quantity;
    private string _ItemId;
    /// <summary>
    /// For an unsigned type TwosComplement is a plain varint. No value is negative, and values up
    /// to ulong.MaxValue fit in at most ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Quantity", Order=1)]
    public ulong Quantity
    {
      get { return _Quantity; }
      set { _Quantity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"ItemId", Order=2)]
    public string ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// The type name's spelling is repeated in the ProtoContract and XmlType strings, and those
  /// strings, not the class name, set the names used in the serialized forms.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ItemAddedToAlianceShop")]
  [System.Xml.Serialization.XmlType(TypeName="ItemAddedToAlianceShop")]
  public class ItemAddedToAlianceShop : global::ProtoBuf.IExtensible
  {
    private ulong _Quantity;
    private string _ItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Quantity", Order=1)]
    public ulong Quantity
    {
      get { return _Quantity; }
      set { _Quantity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"ItemId", Order=2)]
    public string ItemId
    {
      get { return _ItemId; }
      set { _ItemId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Wraps one signed 64-bit id as a message of its own under tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"NewsId")]
  [System.Xml.Serialization.XmlType(TypeName="NewsId")]
  public class NewsId : global::ProtoBuf.IExtensible
  {
    private long _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Id", Order=1)]
    public long Id
    {
      get { return _Id; }
      set { _Id = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Wraps one reason string under tag 1.
  /// </summary>
  [Serializable, ProtoContract(Name=@"KillInfo")]
  [System.Xml.Serialization.XmlType(TypeName="KillInfo")]
  public class KillInfo : global::ProtoBuf.IExtensible
  {
    private string _Reason;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Reason", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"Reason", Order=1)]
    public string Reason
    {
      get { return _Reason; }
      set { _Reason = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// Pairs a nested LootBag with an InventoryDeltaKind value.
  /// </summary>
  [Serializable, ProtoContract(Name=@"InventoryDeltaNotification")]
  [System.Xml.Serialization.XmlType(TypeName="InventoryDeltaNotification")]
  public class InventoryDeltaNotification : global::ProtoBuf.IExtensible
  {
    private LootBag _LootBag;
    private InventoryDeltaKind _Kind;
    /// <summary>
    /// A nested LootBag message, length-delimited under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LootBag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.Xml.Serialization.XmlElement(@"LootBag", Order=1)]
    public LootBag LootBag
    {
      get { return _LootBag; }
      set { _LootBag = value; }
    }
    /// <summary>
    /// The enum is written as a varint of its numeric value. Because it is required, a value of 0
    /// is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Kind", Order=2)]
    public InventoryDeltaKind Kind
    {
      get { return _Kind; }
      set { _Kind = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }

  /// <summary>
  /// One unsigned amount under tag 1, always written because it is required.
  /// </summary>
  [Serializable, ProtoContract(Name=@"PrestigePoints")]
  [System.Xml.Serialization.XmlType(TypeName="PrestigePoints")]
  public class PrestigePoints : global::ProtoBuf.IExtensible
  {
    private ulong _Amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.Xml.Serialization.XmlElement(@"Amount", Order=1)]
    public ulong Amount
    {
      get { return _Amount; }
      set { _Amount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    private global::ProtoBuf.IExtension extensionObject;
  }
}
