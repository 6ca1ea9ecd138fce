/*
 * Wraps the one string a name change needs as a protobuf-net message under tag 1 and an XML
 * element named Name.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ChangeNameRequest"), ProtoContract(Name = @"ChangeNameRequest")]
  public class ChangeNameRequest : IExtensible
  {
    private string _Name;
    [XmlElement(ElementName = "Name", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    /// <summary>
    /// Holds fields this class has no member for, so extra data from a newer sender is not lost
    /// when the message is read and written again.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
