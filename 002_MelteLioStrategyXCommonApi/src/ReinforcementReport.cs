/*
 * Reports reinforcements sent from one player to another: whether they arrived, the sender and the
 * receiver in two optional forms each, and the army state. Only Arrived and Reinforcement are
 * required; the four info fields are omitted when null. Tags 101 and 102 need a two-byte field key
 * on the wire, while tags 1 to 4 fit in one byte.
 */
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReinforcementReport")]
  [global::System.Xml.Serialization.XmlType(TypeName="ReinforcementReport")]
  public class ReinforcementReport : global::ProtoBuf.IExtensible
  {
    public ReinforcementReport() {}
    
    private bool _Arrived;
    /// <summary>
    /// Declared first but tagged 4, so both serializers emit it after Reinforcement (3) and before
    /// SenderInfo (101). False is still written because the field is required.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Arrived", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Arrived", Order = 4)]
    public bool Arrived
    {
      get { return _Arrived; }
      set { _Arrived = value; }
    }
    /// <summary>
    /// Pairs with SenderInfo under tag 101. Nothing here keeps the two consistent, so either, both
    /// or neither may be present.
    /// </summary>
    private UserReportInfo _ObsoleteSenderInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ObsoleteSenderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ObsoleteSenderInfo", Order = 1)]
    public UserReportInfo ObsoleteSenderInfo
    {
      get { return _ObsoleteSenderInfo; }
      set { _ObsoleteSenderInfo = value; }
    }
    private ReportInfoContainer _SenderInfo = null;
    [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"SenderInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("SenderInfo", Order = 101)]
    public ReportInfoContainer SenderInfo
    {
      get { return _SenderInfo; }
      set { _SenderInfo = value; }
    }
    /// <summary>
    /// Same pairing as the sender fields: tag 2 here and tag 102 for ReceiverInfo.
    /// </summary>
    private UserReportInfo _ObsoleteReceiverInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ObsoleteReceiverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ObsoleteReceiverInfo", Order = 2)]
    public UserReportInfo ObsoleteReceiverInfo
    {
      get { return _ObsoleteReceiverInfo; }
      set { _ObsoleteReceiverInfo = value; }
    }
    private ReportInfoContainer _ReceiverInfo = null;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"ReceiverInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    [global::System.Xml.Serialization.XmlElement("ReceiverInfo", Order = 102)]
    public ReportInfoContainer ReceiverInfo
    {
      get { return _ReceiverInfo; }
      set { _ReceiverInfo = value; }
    }
    private ArmyState _Reinforcement;
    /// <summary>
    /// Required nested army snapshot, written under tag 3 between the obsolete receiver info and
    /// Arrived.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"Reinforcement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.Xml.Serialization.XmlElement("Reinforcement", Order = 3)]
    public ArmyState Reinforcement
    {
      get { return _Reinforcement; }
      set { _Reinforcement = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
