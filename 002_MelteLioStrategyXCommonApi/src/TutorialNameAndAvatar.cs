/*
 * Combines a chosen name, an avatar and random-name change data into one message, and all three
 * are required. Declaration order differs from tag order: Avatar is declared last but is tag 2,
 * and RandomNameChanges is tag 3.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "TutorialNameAndAvatar"), ProtoContract(Name = @"TutorialNameAndAvatar")]
  public class TutorialNameAndAvatar : IExtensible
  {
    /// <summary>
    /// Name is plain text with no length or content check in this class.
    /// </summary>
    private string _Name;
    [XmlElement(ElementName = "Name", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// ApplyRandomNameChanges and UserAvatarInfo are nested messages, so their contents are
    /// serialized inside tags 3 and 2.
    /// </summary>
    private ApplyRandomNameChanges _RandomNameChanges;
    [XmlElement(ElementName = "RandomNameChanges", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"RandomNameChanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ApplyRandomNameChanges RandomNameChanges
    {
      get { return _RandomNameChanges; }
      set { _RandomNameChanges = value; }
    }
    private UserAvatarInfo _Avatar;
    [XmlElement(ElementName = "Avatar", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"Avatar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserAvatarInfo Avatar
    {
      get { return _Avatar; }
      set { _Avatar = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
