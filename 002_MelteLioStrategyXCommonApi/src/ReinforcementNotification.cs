/*
 * Defines three messages: ReinforcementNotification, which pairs a march id and an action kind
 * with an optional ReinforcementEntry; ReinforcementEntry, which bundles an army, its owner, a
 * hero, a march id and a joint-attack flag; and ReinforcementsList, a repeated field of entries.
 * The notification and the entry each carry their own ReinforcementId, and nothing here keeps the
 * two in step. Each class has its own extension object for unrecognized tags.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace MelteLio.StrategyX.Common.Api
{
  /// <summary>
  /// The message has two required fields and one optional field; only Data may be left out.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"ReinforcementNotification")]
  [XmlType(TypeName = "ReinforcementNotification")]
  public class ReinforcementNotification : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// A MarchId nested message at tag 1; a separate copy of this id also sits inside Data.
      /// </summary>
      private MarchId _ReinforcementId;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ReinforcementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("ReinforcementId", Order = 1)]
      public MarchId ReinforcementId
      {
          get { return _ReinforcementId; }
          set { _ReinforcementId = value; }
      }
      
      /// <summary>
      /// The ReinforcementUpdateActionKind enum is written as the varint of its integer value under
      /// tag 2.
      /// </summary>
      private ReinforcementUpdateActionKind _Action;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [XmlElement("Action", Order = 2)]
      public ReinforcementUpdateActionKind Action
      {
          get { return _Action; }
          set { _Action = value; }
      }
      
      /// <summary>
      /// Optional with a default of null: a null Data is not written at all, and a reader that
      /// finds no tag 3 gets null, so callers must check for null before using it. Nothing in this
      /// class ties whether Data is present to the value of Action.
      /// </summary>
      private ReinforcementEntry _Data = null;
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(null)]
      [XmlElement("Data", Order = 3)]
      public ReinforcementEntry Data
      {
          get { return _Data; }
          set { _Data = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The full state of one reinforcement: four required nested messages plus an optional flag.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"ReinforcementEntry")]
  [XmlType(TypeName = "ReinforcementEntry")]
  public class ReinforcementEntry : global::ProtoBuf.IExtensible
  {
  
      private ArmyState _Army;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Army", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Army", Order = 1)]
      public ArmyState Army
      {
          get { return _Army; }
          set { _Army = value; }
      }
      
      private UserInfoCropped _OwnerInfo;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"OwnerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("OwnerInfo", Order = 2)]
      public UserInfoCropped OwnerInfo
      {
          get { return _OwnerInfo; }
          set { _OwnerInfo = value; }
      }
      
      private HeroInfo _HeroInfo;
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"HeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("HeroInfo", Order = 3)]
      public HeroInfo HeroInfo
      {
          get { return _HeroInfo; }
          set { _HeroInfo = value; }
      }
      
      /// <summary>
      /// Duplicates the id carried by ReinforcementNotification.ReinforcementId, so whoever builds
      /// both has to keep them equal.
      /// </summary>
      private MarchId _ReinforcementId;
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"ReinforcementId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("ReinforcementId", Order = 4)]
      public MarchId ReinforcementId
      {
          get { return _ReinforcementId; }
          set { _ReinforcementId = value; }
      }
      
      /// <summary>
      /// Optional with a default of false: false is not written, and a reader that finds no tag 5
      /// keeps the initializer's false, so only true costs space on the wire.
      /// </summary>
      private bool _IsParticipantOfJointAttack = false;
      [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"IsParticipantOfJointAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [DefaultValue(false)]
      [XmlElement("IsParticipantOfJointAttack", Order = 5)]
      public bool IsParticipantOfJointAttack
      {
          get { return _IsParticipantOfJointAttack; }
          set { _IsParticipantOfJointAttack = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a repeated field of ReinforcementEntry messages under tag 1.
  /// </summary>
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"ReinforcementsList")]
  [XmlType(TypeName = "ReinforcementsList")]
  public class ReinforcementsList : global::ProtoBuf.IExtensible
  {
  
      /// <summary>
      /// Starts empty, so a message with no entries reads back as an empty list; entries keep the
      /// order in which they were added.
      /// </summary>
      private System.Collections.Generic.List<ReinforcementEntry> _Reinforcements = new System.Collections.Generic.List<ReinforcementEntry>();
      [global::ProtoBuf.ProtoMember(1, Name = @"Reinforcements", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Reinforcements", Order = 1)]
      public System.Collections.Generic.List<ReinforcementEntry> Reinforcements
      {
          get { return _Reinforcements; }
          set { _Reinforcements = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
