/*
 * Carries a list of id strings as a repeated protobuf field under tag 1 and as repeated SocialIds
 * XML elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "SocialIdList"), ProtoContract(Name = @"SocialIdList")]
  public class SocialIdList : IExtensible
  {
    /// <summary>
    /// Starts as an empty list, so a message with no ids reads back as empty rather than null. The
    /// items are plain strings, not SocialId objects.
    /// </summary>
    private List<string> _SocialIds = new List<string>();
    [XmlElement(ElementName = "SocialIds", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"SocialIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> SocialIds
    {
      get { return _SocialIds; }
      set { _SocialIds = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
