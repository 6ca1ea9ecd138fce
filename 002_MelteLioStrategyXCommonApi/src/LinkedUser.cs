/*
 * Profile of a linked user: display name, influence, citadel level, kingdom, creation and link
 * dates, and UserId. All seven members are required, with tags 1 to 7 matching the XML Order
 * values. Numeric fields use plain varints, and the dates are raw longs whose unit this class does
 * not define. LinkedUserResponse embeds this type as an optional member.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "LinkedUser"), ProtoContract(Name = @"LinkedUser")]
  public class LinkedUser : IExtensible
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
    /// Influence is a long encoded as a TwosComplement varint, so small positive values take few
    /// bytes but any negative value takes ten.
    /// </summary>
    private long _Influence;
    [XmlElement(ElementName = "Influence", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"Influence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Influence
    {
      get { return _Influence; }
      set { _Influence = value; }
    }
    private long _CitadelLevel;
    [XmlElement(ElementName = "CitadelLevel", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"CitadelLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long CitadelLevel
    {
      get { return _CitadelLevel; }
      set { _CitadelLevel = value; }
    }
    /// <summary>
    /// Kingdom is the only 32-bit number here; under TwosComplement a negative int is still
    /// sign-extended to ten varint bytes.
    /// </summary>
    private int _Kingdom;
    [XmlElement(ElementName = "Kingdom", Order = 4)]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"Kingdom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Kingdom
    {
      get { return _Kingdom; }
      set { _Kingdom = value; }
    }
    /// <summary>
    /// DateUserCreated and DateUserLinked are plain longs with no conversion in this class, so
    /// sender and receiver must agree on the same time unit and starting point.
    /// </summary>
    private long _DateUserCreated;
    [XmlElement(ElementName = "DateUserCreated", Order = 5)]
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name = @"DateUserCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DateUserCreated
    {
      get { return _DateUserCreated; }
      set { _DateUserCreated = value; }
    }
    private long _DateUserLinked;
    [XmlElement(ElementName = "DateUserLinked", Order = 6)]
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name = @"DateUserLinked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DateUserLinked
    {
      get { return _DateUserLinked; }
      set { _DateUserLinked = value; }
    }
    /// <summary>
    /// UserId is nested as its own message under tag 7, the final field.
    /// </summary>
    private UserId _UserId;
    [XmlElement(ElementName = "UserId", Order = 7)]
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
