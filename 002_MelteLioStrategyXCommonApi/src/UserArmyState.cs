/*
 * Captures one user's full troop picture as a protobuf-net message that XmlSerializer can also
 * map. It holds nine Troop lists for the army buckets plus a list of AutoHealArmyData records for
 * timed healing queues. Every list starts empty and is a repeated field, so an empty bucket adds
 * no bytes. Declaration order differs from tag order: OutOfCityDead uses tag 9 and HealingQueues
 * uses tag 10. Protobuf-net writes by tag, and XmlSerializer follows Order, which matches the
 * tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace MelteLio.StrategyX.Common.Api
{
  [System.Serializable, ProtoContract(Name=@"UserArmyState")]
  [System.Xml.Serialization.XmlType(TypeName="UserArmyState")]
  public class UserArmyState : global::ProtoBuf.IExtensible
  {

    /// <summary>
    /// Renumbering a tag here would make previously written state decode into a different list, or
    /// be kept only as an unknown field in the extension object.
    /// </summary>
    private System.Collections.Generic.List<Troop> _CityTroops = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"CityTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("CityTroops", Order = 1)]
    public System.Collections.Generic.List<Troop> CityTroops
    {
      get { return _CityTroops; }
      set { _CityTroops = value; }
    }

    private System.Collections.Generic.List<Troop> _OutOfCityTroops = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(2, Name=@"OutOfCityTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("OutOfCityTroops", Order = 2)]
    public System.Collections.Generic.List<Troop> OutOfCityTroops
    {
      get { return _OutOfCityTroops; }
      set { _OutOfCityTroops = value; }
    }

    /// <summary>
    /// Declared third but tagged 9, so it is written after JointAttackTroops (tag 8). It has no
    /// counterpart among UserArmyDelta's TroopDelta lists, which stop at tag 8.
    /// </summary>
    private System.Collections.Generic.List<Troop> _OutOfCityDead = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(9, Name=@"OutOfCityDead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("OutOfCityDead", Order = 9)]
    public System.Collections.Generic.List<Troop> OutOfCityDead
    {
      get { return _OutOfCityDead; }
      set { _OutOfCityDead = value; }
    }

    /// <summary>
    /// As with the other buckets, decoding into an instance that already holds troops appends to
    /// this list under protobuf merge rules instead of replacing it.
    /// </summary>
    private System.Collections.Generic.List<Troop> _TrainQueue = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(3, Name=@"TrainQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("TrainQueue", Order = 3)]
    public System.Collections.Generic.List<Troop> TrainQueue
    {
      get { return _TrainQueue; }
      set { _TrainQueue = value; }
    }

    private System.Collections.Generic.List<Troop> _BeastsTrainQueue = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(4, Name=@"BeastsTrainQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("BeastsTrainQueue", Order = 4)]
    public System.Collections.Generic.List<Troop> BeastsTrainQueue
    {
      get { return _BeastsTrainQueue; }
      set { _BeastsTrainQueue = value; }
    }

    private System.Collections.Generic.List<Troop> _WoundedTroops = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(5, Name=@"WoundedTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("WoundedTroops", Order = 5)]
    public System.Collections.Generic.List<Troop> WoundedTroops
    {
      get { return _WoundedTroops; }
      set { _WoundedTroops = value; }
    }

    /// <summary>
    /// HealingQueue is a flat Troop list at tag 6, while HealingQueues at tag 10 holds per-queue
    /// timer and state records. They are separate fields, and the class does not keep them
    /// consistent.
    /// </summary>
    private System.Collections.Generic.List<Troop> _HealingQueue = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(6, Name=@"HealingQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("HealingQueue", Order = 6)]
    public System.Collections.Generic.List<Troop> HealingQueue
    {
      get { return _HealingQueue; }
      set { _HealingQueue = value; }
    }

    /// <summary>
    /// Each AutoHealArmyData pairs a TimerId with an ArmyState. The list allows any number of
    /// queues, including none, and does not stop two entries from sharing a timer.
    /// </summary>
    private System.Collections.Generic.List<AutoHealArmyData> _HealingQueues = new System.Collections.Generic.List<AutoHealArmyData>();
    [global::ProtoBuf.ProtoMember(10, Name=@"HealingQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("HealingQueues", Order = 10)]
    public System.Collections.Generic.List<AutoHealArmyData> HealingQueues
    {
      get { return _HealingQueues; }
      set { _HealingQueues = value; }
    }

    private System.Collections.Generic.List<Troop> _DeadTroops = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(7, Name=@"DeadTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("DeadTroops", Order = 7)]
    public System.Collections.Generic.List<Troop> DeadTroops
    {
      get { return _DeadTroops; }
      set { _DeadTroops = value; }
    }

    private System.Collections.Generic.List<Troop> _JointAttackTroops = new System.Collections.Generic.List<Troop>();
    [global::ProtoBuf.ProtoMember(8, Name=@"JointAttackTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("JointAttackTroops", Order = 8)]
    public System.Collections.Generic.List<Troop> JointAttackTroops
    {
      get { return _JointAttackTroops; }
      set { _JointAttackTroops = value; }
    }
    /// <summary>
    /// Keeps fields with unknown tags read from the wire; protobuf-net allocates it only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
