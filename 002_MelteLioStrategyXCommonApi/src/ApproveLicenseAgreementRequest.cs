/*
 * Carries a single required integer, Version, as a message for protobuf-net under tag 1 and for
 * XmlSerializer as the element Version.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ApproveLicenseAgreementRequest"), ProtoContract(Name = @"ApproveLicenseAgreementRequest")]
  public class ApproveLicenseAgreementRequest : IExtensible
  {
    private int _Version;
    [XmlElement(ElementName = "Version", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return _Version; }
      set { _Version = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Fields read from the wire that have no member here are kept in extensionObject, which is
    /// created only when createIfMissing is true, so they survive a read and rewrite.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
