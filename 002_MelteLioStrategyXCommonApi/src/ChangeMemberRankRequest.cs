/*
 * Pairs a target user with the new alliance rank to give them. The message serializes through
 * protobuf-net by tag number and through XmlSerializer by element Order, and the two numberings
 * match here.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "ChangeMemberRankRequest"), ProtoContract(Name = @"ChangeMemberRankRequest")]
  public class ChangeMemberRankRequest : IExtensible
  {
    /// <summary>
    /// The rank enum is encoded as its underlying integer in plain varint form (TwosComplement), so
    /// a negative enum value would take ten bytes on the wire.
    /// </summary>
    private AllianceMemberRank _NewRank;
    [XmlElement(ElementName = "NewRank", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"NewRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceMemberRank NewRank
    {
      get { return _NewRank; }
      set { _NewRank = value; }
    }
    /// <summary>
    /// UserId is written as an embedded message under tag 2, not flattened into this one.
    /// </summary>
    private UserId _UserId;
    [XmlElement(ElementName = "UserId", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public UserId UserId
    {
      get { return _UserId; }
      set { _UserId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
