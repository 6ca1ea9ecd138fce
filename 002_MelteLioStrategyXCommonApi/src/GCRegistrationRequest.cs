/*
 * Wraps a GameCenterAuthData block as the single required payload of this registration message,
 * carried as an embedded message under tag 1.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "GCRegistrationRequest"), ProtoContract(Name = @"GCRegistrationRequest")]
  public class GCRegistrationRequest : IExtensible
  {
    /// <summary>
    /// The nested type's own six fields are serialized inside this one field, not spread into this
    /// message.
    /// </summary>
    private GameCenterAuthData _Data;
    [XmlElement(ElementName = "Data", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameCenterAuthData Data
    {
      get { return _Data; }
      set { _Data = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
