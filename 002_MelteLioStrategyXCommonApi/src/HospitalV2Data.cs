/*
 * Holds a single required number, the troop survival rate, as a one-field protobuf and XML
 * message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace MelteLio.StrategyX.Common.Api {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HospitalV2Data")]
  [global::System.Xml.Serialization.XmlType(TypeName = "HospitalV2Data")]
  public class HospitalV2Data : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The class puts no bound on the value. A rate of 0 is still written to the wire, because
    /// IsRequired makes the serializer emit default values too.
    /// </summary>
    private double _TroopSurvivalRate;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"TroopSurvivalRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.Xml.Serialization.XmlElement("TroopSurvivalRate", Order = 1)]
    public double TroopSurvivalRate
    {
      get { return _TroopSurvivalRate; }
      set { _TroopSurvivalRate = value; }
    }
    /// <summary>
    /// Unknown fields survive a read-and-write cycle through the lazily created extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
} 
