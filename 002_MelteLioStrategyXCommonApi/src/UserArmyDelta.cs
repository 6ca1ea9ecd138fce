/*
 * Describes changes to a user's army as protobuf-net messages that XmlSerializer can also map.
 * UserArmyDelta holds eight TroopDelta lists and one list of HealingQueueDelta entries; each entry
 * pairs a change kind with a timer identifier and an army state. Tags 1 to 8 run in the same name
 * order as the Troop lists of UserArmyState: city, out of city, train queue, beasts train queue,
 * wounded, healing queue, dead and joint attack. Every list is repeated and optional, so an
 * unchanged bucket costs no bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// Unlike AutoHealArmyData, this puts the timer at tag 2 and the army state at tag 3, after the
  /// change kind. The two layouts are therefore not interchangeable on the wire.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"HealingQueueDelta")]
  [System.Xml.Serialization.XmlType(TypeName="HealingQueueDelta")]
  public class HealingQueueDelta : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Sent as the enum's numeric value in varint form. Because the field is required, even the
    /// zero member is written, so messages from this class always carry an explicit kind.
    /// </summary>
    private HealingQueueChangeKind _ChangeKind;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ChangeKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("ChangeKind", Order = 1)]
    public HealingQueueChangeKind ChangeKind
    {
      get { return _ChangeKind; }
      set { _ChangeKind = value; }
    }

    private TimerId _AssociatedTimerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"AssociatedTimerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("AssociatedTimerId", Order = 2)]
    public TimerId AssociatedTimerId
    {
      get { return _AssociatedTimerId; }
      set { _AssociatedTimerId = value; }
    }

    private ArmyState _InProgress;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"InProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("InProgress", Order = 3)]
    public ArmyState InProgress
    {
      get { return _InProgress; }
      set { _InProgress = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Each list starts empty, so code building a delta can add only to the buckets that changed and
  /// leave the rest untouched.
  /// </summary>
  [System.Serializable, ProtoContract(Name=@"UserArmyDelta")]
  [System.Xml.Serialization.XmlType(TypeName="UserArmyDelta")]
  public class UserArmyDelta : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// An empty list writes nothing. Under protobuf merge rules, decoding into an existing instance
    /// appends to whatever the list already holds, so a reused instance needs clearing first.
    /// </summary>
    private System.Collections.Generic.List<TroopDelta> _CityDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(1, Name=@"CityDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("CityDelta", Order = 1)]
    public System.Collections.Generic.List<TroopDelta> CityDelta
    {
      get { return _CityDelta; }
      set { _CityDelta = value; }
    }

    private System.Collections.Generic.List<TroopDelta> _OutOfCityDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(2, Name=@"OutOfCityDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("OutOfCityDelta", Order = 2)]
    public System.Collections.Generic.List<TroopDelta> OutOfCityDelta
    {
      get { return _OutOfCityDelta; }
      set { _OutOfCityDelta = value; }
    }

    /// <summary>
    /// Because XmlElement is applied to the collection, XmlSerializer emits each item as a
    /// TrainQueueDelta element directly under the parent, with no wrapper element.
    /// </summary>
    private System.Collections.Generic.List<TroopDelta> _TrainQueueDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(3, Name=@"TrainQueueDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("TrainQueueDelta", Order = 3)]
    public System.Collections.Generic.List<TroopDelta> TrainQueueDelta
    {
      get { return _TrainQueueDelta; }
      set { _TrainQueueDelta = value; }
    }

    private System.Collections.Generic.List<TroopDelta> _BeastsTrainQueueDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(4, Name=@"BeastsTrainQueueDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("BeastsTrainQueueDelta", Order = 4)]
    public System.Collections.Generic.List<TroopDelta> BeastsTrainQueueDelta
    {
      get { return _BeastsTrainQueueDelta; }
      set { _BeastsTrainQueueDelta = value; }
    }

    private System.Collections.Generic.List<TroopDelta> _WoundedDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(5, Name=@"WoundedDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("WoundedDelta", Order = 5)]
    public System.Collections.Generic.List<TroopDelta> WoundedDelta
    {
      get { return _WoundedDelta; }
      set { _WoundedDelta = value; }
    }

    /// <summary>
    /// Tag 6 carries TroopDelta items, while tag 9 below carries per-queue HealingQueueDelta
    /// records. The similar names refer to different element types and must not be swapped.
    /// </summary>
    private System.Collections.Generic.List<TroopDelta> _HealingQueueDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(6, Name=@"HealingQueueDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("HealingQueueDelta", Order = 6)]
    public System.Collections.Generic.List<TroopDelta> HealingQueueDelta
    {
      get { return _HealingQueueDelta; }
      set { _HealingQueueDelta = value; }
    }
    
    private System.Collections.Generic.List<TroopDelta> _DeadDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(7, Name=@"DeadDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("DeadDelta", Order = 7)]
    public System.Collections.Generic.List<TroopDelta> DeadDelta
    {
      get { return _DeadDelta; }
      set { _DeadDelta = value; }
    }

    private System.Collections.Generic.List<TroopDelta> _JointAttackDelta = new System.Collections.Generic.List<TroopDelta>();
    [global::ProtoBuf.ProtoMember(8, Name=@"JointAttackDelta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("JointAttackDelta", Order = 8)]
    public System.Collections.Generic.List<TroopDelta> JointAttackDelta
    {
      get { return _JointAttackDelta; }
      set { _JointAttackDelta = value; }
    }

    /// <summary>
    /// Each entry names its own timer, so several healing queues can change in one delta. The list
    /// does not stop two entries from naming the same timer.
    /// </summary>
    private System.Collections.Generic.List<HealingQueueDelta> _HealingQueuesDeltas = new System.Collections.Generic.List<HealingQueueDelta>();
    [global::ProtoBuf.ProtoMember(9, Name=@"HealingQueuesDeltas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("HealingQueuesDeltas", Order = 9)]
    public System.Collections.Generic.List<HealingQueueDelta> HealingQueuesDeltas
    {
      get { return _HealingQueuesDeltas; }
      set { _HealingQueuesDeltas = value; }
    }

    /// <summary>
    /// Keeps unknown tags met while reading, so they are written out again when this delta is
    /// re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
