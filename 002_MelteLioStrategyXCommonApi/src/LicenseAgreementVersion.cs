/*
 * Reports two licence agreement version numbers side by side: the current one and the last one the
 * user approved. Both are required ints, so protobuf-net writes them even when they are zero.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "LicenseAgreementVersion"), ProtoContract(Name = @"LicenseAgreementVersion")]
  public class LicenseAgreementVersion : IExtensible
  {
    /// <summary>
    /// Encoded as a plain varint under tag 1.
    /// </summary>
    private int _Current;
    [XmlElement(ElementName = "Current", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"Current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Current
    {
      get { return _Current; }
      set { _Current = value; }
    }
    /// <summary>
    /// The two numbers are stored independently; this class does not compare them or keep them in
    /// any order.
    /// </summary>
    private int _LastApprovedByUser;
    [XmlElement(ElementName = "LastApprovedByUser", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"LastApprovedByUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LastApprovedByUser
    {
      get { return _LastApprovedByUser; }
      set { _LastApprovedByUser = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
