/*
 * Defines two messages. AutoHealQueue is a timer identifier plus an army state under tags 1 and 2.
 * AutoHealQueuesList has a single field that wraps a list of those queues, so a sequence of queues
 * can travel as one top-level protobuf-net or XmlSerializer message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"AutoHealQueue")]
  [System.Xml.Serialization.XmlType(TypeName="AutoHealQueue")]
  public class AutoHealQueue : global::ProtoBuf.IExtensible
  {

    private TimerId _TimerId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("TimerId", Order = 1)]
    public TimerId TimerId
    {
      get { return _TimerId; }
      set { _TimerId = value; }
    }

    private ArmyState _InProgress;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"InProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("InProgress", Order = 2)]
    public ArmyState InProgress
    {
      get { return _InProgress; }
      set { _InProgress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [System.Serializable, ProtoContract(Name=@"AutoHealQueuesList")]
  [System.Xml.Serialization.XmlType(TypeName="AutoHealQueuesList")]
  public class AutoHealQueuesList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as an empty list, so callers can Add without a null check, though the setter can
    /// still replace it with null. As a repeated, non-required field, an empty list writes nothing.
    /// Under protobuf merge rules, decoding into an existing instance appends items rather than
    /// replacing them. XmlSerializer writes each item as its own List element with no wrapper.
    /// </summary>
    private System.Collections.Generic.List<AutoHealQueue> _List = new System.Collections.Generic.List<AutoHealQueue>();
    [global::ProtoBuf.ProtoMember(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("List", Order = 1)]
    public System.Collections.Generic.List<AutoHealQueue> List
    {
      get { return _List; }
      set { _List = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
