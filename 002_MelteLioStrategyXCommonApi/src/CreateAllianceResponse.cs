/*
 * Returns a BoolAck at tag 1 and a full AllianceInfo at tag 2, both marked required. Nothing in
 * the class ties the two together, so a reader has to inspect Response itself to learn the outcome
 * before relying on AllianceInfo.
 */
using System;
using System.Xml.Serialization;

namespace MelteLio.StrategyX.Common.Api
{
  [Serializable()]
  [global::ProtoBuf.ProtoContract(Name = @"CreateAllianceResponse")]
  [XmlType(TypeName = "CreateAllianceResponse")]
  public class CreateAllianceResponse : global::ProtoBuf.IExtensible
  {
  
      private BoolAck _Response;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("Response", Order = 1)]
      public BoolAck Response
      {
          get { return _Response; }
          set { _Response = value; }
      }
      
      private AllianceInfo _AllianceInfo;
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"AllianceInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [XmlElement("AllianceInfo", Order = 2)]
      public AllianceInfo AllianceInfo
      {
          get { return _AllianceInfo; }
          set { _AllianceInfo = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
