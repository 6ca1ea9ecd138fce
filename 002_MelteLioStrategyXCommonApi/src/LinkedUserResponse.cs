/*
 * Answers a linked-user query with a BoolAck result, an optional LinkedUser profile and the
 * caller's own creation and link dates. Declaration order does not match tag order. Result is
 * declared last, but it is tag 2 and XML Order 2, so both formats place it between LinkedUser and
 * MyDateUserCreated.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;


namespace MelteLio.StrategyX.Common.Api
{
  [Serializable, XmlType(TypeName = "LinkedUserResponse"), ProtoContract(Name = @"LinkedUserResponse")]
  public class LinkedUserResponse : IExtensible
  {
    /// <summary>
    /// This member is optional and defaults to null. When no linked user is set, protobuf-net skips
    /// tag 1 entirely and the reader leaves the property null.
    /// </summary>
    private LinkedUser _LinkedUser = null;
    [XmlElement(ElementName = "LinkedUser", Order = 1)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"LinkedUser", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public LinkedUser LinkedUser
    {
      get { return _LinkedUser; }
      set { _LinkedUser = value; }
    }
    /// <summary>
    /// MyDateUserCreated and MyDateUserLinked are required longs with no unit conversion, and both
    /// are written even when they are zero.
    /// </summary>
    private long _MyDateUserCreated;
    [XmlElement(ElementName = "MyDateUserCreated", Order = 3)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name = @"MyDateUserCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MyDateUserCreated
    {
      get { return _MyDateUserCreated; }
      set { _MyDateUserCreated = value; }
    }
    private long _MyDateUserLinked;
    [XmlElement(ElementName = "MyDateUserLinked", Order = 4)]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name = @"MyDateUserLinked", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long MyDateUserLinked
    {
      get { return _MyDateUserLinked; }
      set { _MyDateUserLinked = value; }
    }
    private BoolAck _Result;
    [XmlElement(ElementName = "Result", Order = 2)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BoolAck Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
